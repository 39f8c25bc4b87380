/*
 * Caches one icon per file extension in two ImageLists kept in step: the small and the large icon
 * for a new extension are added together under the same key, so an index from the small list also
 * fits the large list.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace PriroTor.Utils
{
    /// <summary>
    /// 文件图标提供者：每种扩展名取一次图标，同时加入小图标和大图标列表
    /// </summary>
    public class IconImageProvider
    {
        private ImageList smallImageList;
        private ImageList largeImageList;

        public IconImageProvider(ImageList smallImageList, ImageList largeImageList)
        {
            this.smallImageList = smallImageList;
            this.largeImageList = largeImageList;
        }

        /// <summary>
        /// 返回文件图标在列表中的序号
        /// </summary>
        public int GetImageIndex(string path)
        {
            // The key is "*" plus the lower-cased extension, for example "Photo.JPG" gives
            // "*.jpg", so names differing only in case share an entry, and every file without an
            // extension shares the key "*".
            string key = "*" + Path.GetExtension(path).ToLower();
            int index = smallImageList.Images.IndexOfKey(key);
            if (index != -1)
                return index;
            Icon smallIcon = FileIconHelper.GetFileIcon(path, false);
            Icon largeIcon = FileIconHelper.GetFileIcon(path, true);
            smallImageList.Images.Add(key, smallIcon);
            largeImageList.Images.Add(key, largeIcon);
            return smallImageList.Images.IndexOfKey(key);
        }
    }
}
