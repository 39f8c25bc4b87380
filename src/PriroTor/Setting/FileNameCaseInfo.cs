/*
 * Holds two serializable case choices, one for the file name and one for its extension, and both
 * start at None.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using PriroTor.Model;

namespace PriroTor.Setting
{
    /// <summary>
    /// BinaryFormatter needs Serializable to write instances, and the two enum properties serialize
    /// by value.
    /// </summary>
    [Serializable]
    public class FileNameCaseInfo
    {
        /// <summary>
        /// 大小写风格,不变、全部大写、全部小写、拼音首字母大写
        /// </summary>
        public FileNameCaseStyle NameCase { get; set; }
        /// <summary>
        /// 后缀名大小写风格，不变、全部大写、全部小写
        /// </summary>
        public ExtensionCaseStyle ExtensionCase { get; set; }
        /// <summary>
        /// 空参构造函数,自定义全部不变
        /// </summary>
        public FileNameCaseInfo()
        {
            NameCase = FileNameCaseStyle.None;
            ExtensionCase = ExtensionCaseStyle.None;
        }
    }
}
