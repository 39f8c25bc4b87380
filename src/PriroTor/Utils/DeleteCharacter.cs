/*
 * Strips one chosen class of characters from the file name held in each row of the table, keeping
 * the extension. One regex is picked from the type, then every row is rewritten in place.
 */
using System.Data;
using System.IO;
using System.Text.RegularExpressions;

namespace PriroTor.Utils
{
    /// <summary>
    /// 描述:按类型删除新文件名中的字符，扩展名不变
    /// </summary>
    public class DeleteCharacter
    {
        public static void Delete(DataTable dataTable, DeleteType type)
        {
            string pattern = "";
            // An unmatched type leaves the pattern empty, and replacing empty matches with nothing
            // leaves names unchanged.
            switch (type)
            {
                case DeleteType.Space:
                    pattern = @"\s";
                    break;
                case DeleteType.Number:
                    pattern = @"[0-9]";
                    break;
                case DeleteType.Chinese:
                    // Only the common CJK ideograph range is matched, so CJK punctuation stays.
                    pattern = "[\u4E00-\u9FA5]";
                    break;
                case DeleteType.UpperCaseLetters:
                    pattern = @"[A-Z]";
                    break;
                case DeleteType.LowerCaseLetters:
                    pattern = @"[a-z]";
                    break;
                case DeleteType.AllLetters:
                    pattern = @"[a-zA-Z]";
                    break;
            }
            foreach (DataRow dr in dataTable.Rows)
            {
                string path = (string)dr[CommonUtils.KeyFile];
                string filename = Path.GetFileNameWithoutExtension(path);
                // The regex runs on the name alone, so "Pic2.JPG" with UpperCaseLetters becomes
                // "ic2.JPG". The directory part is dropped.
                string extion = Path.GetExtension(path);
                filename = Regex.Replace(filename, pattern, "");
                dr[CommonUtils.KeyFile] = filename + extion;
            }
        }
    }
}
