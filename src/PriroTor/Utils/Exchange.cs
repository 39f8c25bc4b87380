/*
 * Strips one class of characters from the file name in each row's "路径" column of a DataTable. The
 * rebuilt full path is written back into the same row. The ExchangeType picks the class by its
 * first-named part. The directory and the extension are kept as they were.
 */
using System;

using System.Data;
using System.Text.RegularExpressions;
using System.IO;

namespace PriroTor.Utils
{
    /// <summary>
    /// 描述:实现执行文件名替换功能
    /// </summary>
    public class Exchange
    {
        public static void Change(DataTable dataTable, ExchangeType type)
        {
            string pattern = "";
            // If type matches no case, the pattern stays empty and only matches empty strings, so
            // every name comes back unchanged.
            switch (type)
            {
                case ExchangeType.ChineseAndNum:
                    pattern = "[\u4E00-\u9FA5]";
                    break;
                case ExchangeType.NumAndChinese:
                    pattern = @"[0-9]";
                    break;
                case ExchangeType.ChineseAndLetter:
                    pattern = "[\u4E00-\u9FA5]";
                    break;
                case ExchangeType.LetterAndChinese:
                    pattern = @"[a-zA-Z]";
                    break;
                case ExchangeType.NumAndLeter:
                    pattern = @"[0-9]";
                    break;
                case ExchangeType.LeterAndNum:
                    pattern = @"[a-zA-Z]";
                    break;
            }
            foreach (DataRow dr in dataTable.Rows)
            {
                string path = (string)dr["路径"];
                string filename = Path.GetFileNameWithoutExtension(path);
                string extion = Path.GetExtension(path);
                // Every match is removed: with ChineseAndNum the name "报告12" becomes "12", and the
                // extension is then added back.
                filename = Regex.Replace(filename, pattern, "");
                dr["路径"] = Path.Combine(Path.GetDirectoryName(path), filename + extion);
            }
        }
    }
}
