using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace PriroTor.Setting
{
    /// <summary>
    /// Serializable is required for binary serialization of this setting.
    /// </summary>
    [Serializable]
    public class ExtentionInfo
    {
        /// <summary>
        /// 是否全选旧后缀
        /// </summary>
        public bool IsAll { get; set; }
        /// <summary>
        /// 旧后缀
        /// </summary>
        public string OldExt { get; set; }
        /// <summary>
        /// 新后缀
        /// </summary>
        public string NewExt { get; set; }
        /// <summary>
        /// 当全选旧后缀时，使用该新后缀
        /// </summary>
        public string AllNewExt { get; set; }
        /// <summary>
        /// 无参构造函数 默认全选
        /// </summary>
        public ExtentionInfo()
        {
            // With IsAll true, AllNewExt applies to every old extension; OldExt and NewExt start
            // empty.
            IsAll = true;
            OldExt = "";
            NewExt = "";
            AllNewExt = "";
        }
    }
}
