/*
 * Downloads web pages over HTTP and uses the text for an update check. GetPageContent is the
 * shared download step: it returns the trimmed UTF-8 body of an HTML response, or an empty string
 * on any error or non-HTML content. NeedUpGrade reads a version record from one of two fixed
 * addresses and compares it with the running version. GetBaiduRandomTitle requests a search page
 * for a title.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace PriroTor.Utils
{
    /// <summary>
    /// HtmlHelper
    /// </summary>
    public class HtmlHelper
    {
        /// <summary>
        /// 获取当前网页的源代码
        /// </summary>
        /// <param name="url">URL地址</param>
        private static string GetPageContent(string url)
        {
            string html = "";
            try
            {
                HttpWebRequest request = null;//http请求服务器
                HttpWebResponse response = null;//http服务器（连接）响应
                if (!Regex.IsMatch(url, "^https?://", RegexOptions.IgnoreCase)) url = "http://" + url;
                request = HttpWebRequest.Create(url) as HttpWebRequest;
                // Connecting may take up to 5 seconds and each body read up to 60; a timeout
                // throws, and the catch below turns it into an empty string.
                request.Timeout = 5000;
                request.ReadWriteTimeout = 60000;
                request.AllowAutoRedirect = true;
                request.UserAgent = "Mozilla/4.0 (compatible; MSIE 8.0; Windows NT 5.1; CIBA; .NET CLR 2.0.50727)";
                response = (HttpWebResponse)request.GetResponse();//获取目标服务器响应的数据，并封装到对象中
                // A content type without "html" in it, such as application/json, yields an empty
                // string.
                if ((response.ContentType.ToLower()).IndexOf("html") == -1)
                {
                    response.Close();
                }
                else
                {
                    Stream stream = response.GetResponseStream();
                    try
                    {
                        List<byte> btlist = new List<byte>();
                        // Bytes are read one at a time until end of stream (-1), and the whole
                        // body is then decoded as UTF-8, whatever charset the server declared.
                        while (true)
                        {
                            var num = stream.ReadByte();
                            if (num != -1)
                            {
                                btlist.Add((byte)num);
                                continue;
                            }
                            else
                            {
                                var bt = btlist.ToArray();
                                html = Encoding.GetEncoding("utf-8").GetString(bt, 0, bt.Length); break;
                            }
                        }
                    }
                    finally
                    {
                        if (stream != null) stream.Dispose();
                    }
                }
                return html.Trim();
            }
            catch
            {
                return "";
            }

        }

        /// <summary>
        /// 判断是否需要更新
        /// </summary>
        public static bool NeedUpGrade(SoftWare software,double curVersion,ref string upgradeUrl,ref string message)
        {
            var url = "http://updates.example/api/UpGrade.txt";
            // The kind of software selects which record address is read.
            var isFolderSpirit = software == SoftWare.FolderSpirit;
            if (isFolderSpirit)
            {
                url= "http://updates.example/api/Lzsj.txt";
            }
            try
            {
                var verinfo = GetPageContent(url);
                bool result = false;
           
                    // The text is split on backslashes and empty pieces are dropped, so "2.5\U\M"
                    // gives version, upgrade URL and message. Any other count leaves the ref
                    // arguments untouched and returns false.
                    var arr = verinfo.Split(new[] { "\\" }, StringSplitOptions.RemoveEmptyEntries);
                    if (arr.Length == 3)
                    {
                        // The invariant culture makes the dot the decimal separator. A bad number
                        // throws before the refs are set, and false is returned. With curVersion
                        // 2.0 and a remote 2.5 the result is true.
                        double version = double.Parse(arr[0].Trim(), System.Globalization.CultureInfo.InvariantCulture);
                        upgradeUrl = arr[1].Trim();
                        message = arr[2].Trim();
                        result = (curVersion < version);
                    }
                return result;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 根据服装名字获取百度随机TITLE
        /// </summary>
        /// <param name="title">服装名字</param>
        public static string GetBaiduRandomTitle(string title)
        {
            string url;
            string result;
            url = "https://www.baidu.com/s?ie=UTF-8&wd={0}";
            // The title goes into the query string as given, without escaping.
            url = string.Format(url, title);
            GetPageContent(url);
            result = "";
            return result;
        }
    }
}
