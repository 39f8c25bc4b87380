/*
 * Builds random strings from up to five character sets: lowercase letters, uppercase letters,
 * digits, a small fixed set of Chinese characters, and a string the caller supplies. Random picks
 * a length with RandomLength, then calls RandomChar once per position. RandomChar draws one
 * candidate from each enabled set and returns one of those candidates at random. All state is
 * static and shares one Random instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PriroTor.Utils
{
    /// <summary>  
    /// Generates a random filename.  
    /// </summary>  
    /// <remarks>  
    /// The sequence of characters in the filename are random.  
    /// </remarks>  
    public class RandomFileName
    {
        #region 变量
        /// <summary>
        /// One Random instance, created in the static constructor, serves every draw in the class.
        /// </summary>
        private static Random rand;
        private static string lowerLetters;
        private static string upperLetters;
        private static string digits;
        private static string chineseChars;
        #endregion

        /// <summary>  
        /// Initializes the character sets.  
        /// </summary>  
        static RandomFileName()
        {
            //初始化随机种子
            rand = new Random();
            //初始化所有数字
            digits = "0123456789";
            //初始化所有字母
            lowerLetters = "abcdefghijklmnopqrstuvwxyz";
            //大写字母
            upperLetters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
            //常用汉字
            chineseChars = "我的中国对不起谢谢你好米饭";
        }

        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private RandomFileName()
        {
        }

        /// <summary>  
        /// 随机小写字母
        /// </summary>  
        /// <returns></returns>  
        static char LowerLetter()
        {
            // Next excludes its upper bound, so indexes 0 to 25 cover each of the 26 letters.
            return lowerLetters[rand.Next(0, 26)];
        }
        static char UpperLetter()
        {
            return upperLetters[rand.Next(0, 26)];
        }
        static char Number()
        {
            return digits[rand.Next(0, 10)];
        }
        static char ChineseChar()
        {
            // Uses the string's Length, so the set can change size without touching this bound.
            return chineseChars[rand.Next(0, chineseChars.Length)];
        }
        static char DefinedChar(string defined)
        {
            // An empty defined string makes Next(0, 0) return 0, and the indexer then throws
            // IndexOutOfRangeException.
            return defined[rand.Next(0, defined.Length)];
        }
        /// <summary>
        /// 获取最小值和最大值之间的随机长度，最小值为0或两值相等时返回最大值
        /// </summary>
        /// <param name="minimum">最小值</param>
        /// <param name="maximum">最大值</param>
        /// <returns>随机长度</returns>
        private static int RandomLength(int minimum, int maximum)
        {
            // Example: (0, 8) gives 8 and (5, 5) gives 5, so a zero minimum means a fixed length,
            // not a range starting at zero.
            if (minimum == 0 || minimum == maximum)
            {
                return maximum;
            }
            // Adding 1 makes maximum inclusive: (3, 5) yields 3, 4 or 5.
            return rand.Next(minimum, maximum + 1);
        }
        /// <summary>
        /// 按复选框获取随机文件名
        /// </summary>
        /// <param name="lowerCase">小写选中</param>
        /// <param name="upperCase">大写选中</param>
        /// <param name="number">数字选中</param>
        /// <param name="chinese">中文选中</param>
        /// <param name="custom">自定义选中</param>
        /// <param name="defined">自定义文本框</param>
        /// <returns>返回随机生成的名字</returns>
        public static string Random(int minimum, int maximum, bool lowerCase,bool upperCase,bool number,bool chinese,bool custom,string defined)
        {
            //初始化一个空字符串，用于装载要输出的字符串
            string filename = "";
            //首先需要截取设置的最大值和最小值间的随机数
            int length = RandomLength(minimum, maximum);
            //初始化轮次，用于判断要截取的字符串的个数
            for (int i = 0; i < length; i++)
            {
                // Each position draws independently, so characters may repeat.
                filename += RandomChar(lowerCase, upperCase, number, chinese, custom, defined);
            }
            return filename;
        }
        /// <summary>
        /// 从选中的字符集中随机获取一个字符
        /// </summary>
        /// <param name="lowerCase">小写选中</param>
        /// <param name="upperCase">大写选中</param>
        /// <param name="number">数字选中</param>
        /// <param name="chinese">中文选中</param>
        /// <param name="custom">自定义选中</param>
        /// <param name="defined">自定义文本框</param>
        /// <returns></returns>
        private static string RandomChar(bool lowerCase, bool upperCase, bool number, bool chinese, bool custom, string defined)
        {

            // Holds one candidate per enabled set, so each enabled set is equally likely whatever
            // its size: with lowercase and digits on, a letter and a digit each win half the time.
            // With no set enabled the list stays empty and the final index throws
            // ArgumentOutOfRangeException.
            List<string> chars = new List<string>();
            if (lowerCase)//先判断之前设置的随机项
            {
                //如果是小写
                //就添加一个小写字符到集合中
                chars.Add(LowerLetter().ToString());
            }
            if (upperCase)
            {
                //如果是大写，就添加一个大写字符到chars集合中
                chars.Add(UpperLetter().ToString());
            }
            if (number)
            {
                chars.Add(Number().ToString());
            }
            if (chinese)
            {
                chars.Add(ChineseChar().ToString());
            }
            if (custom)
            {
                chars.Add(DefinedChar(defined).ToString());
            }
            //随机从sL这个集合中取出其中的一个随机值
            return chars[rand.Next(0, chars.Count)];
        }
    }
}
