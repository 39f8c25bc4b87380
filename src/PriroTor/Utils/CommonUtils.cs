/*
 * Static helpers for a WinForms tool: testing whether a path is a directory, normalizing an
 * extension, reversing a string, left-padding an index, checking paths and file names for invalid
 * characters, and reading an optional integer from a text box. The methods share no state and can
 * be called in any order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Text;

namespace PriroTor.Utils
{
    /// <summary>
    /// 通用功能工具类
    /// </summary>
    public class CommonUtils
    {
        /// <summary>
        /// 文件列表数据表中新文件名的列名
        /// </summary>
        public const string KeyFile = "filename";

        /// <summary>
        /// 通用功能工具类构造器
        /// </summary>
        private CommonUtils()
        {
        }

        public static bool IsDirectory(string filepath)
        {
            FileInfo fi = new FileInfo(filepath);
            // -1 has every bit set, so without that check it would also pass the Directory flag
            // test and count as a directory.
            bool isDirectory = ((int)fi.Attributes != -1 && (fi.Attributes & FileAttributes.Directory) != 0);
            if (isDirectory)
                return true;
            else
                return false;

        }

        public static string GetExtension(string text)
        {
            // Null text throws here; blank text becomes "" and gives an empty extension, e.g. "
            // txt " gives ".txt" and ".jpg" stays as is.
            text = text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                return "";
            }
            if (text.StartsWith("."))
            {
                return text;
            }
            else
            {
                return "." + text;


            }
        }



        public static string ReverseString(string text)
        {
            char[] chars = text.ToCharArray();
            StringBuilder sb = new StringBuilder();
            // Walks from the last char back to the first, so "abc" gives "cba".
            for (int i = chars.Length - 1; i >= 0; i--)
            {
                sb.Append(chars[i]);
            }
            return sb.ToString();
        }


        public static string FormatIndex(int index, int? bits, string addition)
        {
            string str = index.ToString();
            if (bits != null)
            {
                // Prepends addition once per missing digit: FormatIndex(7, 3, "0") gives "007",
                // FormatIndex(5, 3, "ab") gives "abab5"; a null bits or one no larger than the
                // digit count leaves the number unpadded.
                for (int i = 1; i <= bits - index.ToString().Length; i++)
                {
                    str = addition + str;
                }
            }
            return str;
        }
        /// <summary>
        /// 判断是否是合法的路径名(不包括文件名)
        /// </summary>
        /// <param name="path">要验证路径名</param>
        /// <returns></returns>
        public static bool IsValidPath(string path)
        {
            StringBuilder builder = new StringBuilder(path);
            char[] invalidPathChars = Path.GetInvalidPathChars();
            for (int i = 0; i < invalidPathChars.Length; i++)
            {
                char c = invalidPathChars[i];
                builder.Replace(c.ToString(), string.Empty);
            }
            // Valid only if no character was removed and the rest has no leading or trailing
            // whitespace, so " dir" fails because Trim shortens it.
            return (path.Length == builder.ToString().Trim().Length);
        }

        /// <summary>
        /// 判断是否是有效的文件名称,不包括目录
        /// </summary>
        /// <param name="fileName">文件名则不含目录</param>
        /// <returns></returns>
        public static bool IsValidFileName(string fileName)
        {
            StringBuilder builder = new StringBuilder(fileName);
            char[] invalidPathChars = Path.GetInvalidFileNameChars();
            for (int i = 0; i < invalidPathChars.Length; i++)
            {
                char c = invalidPathChars[i];
                builder.Replace(c.ToString(), string.Empty);
            }
            // Same length test as IsValidPath, e.g. "a?b" loses '?' and gives false.
            return (fileName.Length == builder.ToString().Trim().Length);
        }

        /// <summary>
        /// 返回文本框中的整数，为空或解析失败返回null
        /// </summary>
        /// <param name="textBox"></param>
        /// <returns></returns>
        public static int? GetIntFromTextBox(TextBox textBox)
        {
            string text = textBox.Text.Trim();
            if (string.IsNullOrEmpty(text))
                return null;
            int result = 0;
            // Text outside the int range, such as "99999999999", fails here and yields null; the
            // later Parse re-reads text already known to parse.
            bool succ = int.TryParse(text, out result);
            if (!succ)
                return null;
            else
                return int.Parse(text);
        }
    }
}
