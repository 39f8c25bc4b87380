using System;
using System.Runtime.Serialization.Formatters.Binary;

namespace PriroTor.Setting
{
    /// <summary>
    /// Serializable is required for binary serialization; renaming properties changes their stored
    /// field names, so older saved data stops matching.
    /// </summary>
    [Serializable]
    public class DeleteInfo
    {
        /// <summary>
        /// 是否从头开始截取
        /// </summary>
        public bool IsFront { get; set; }
        /// <summary>
        /// 开始截取头的开始位置
        /// </summary>
        public int? IndexFront { get; set; }
        /// <summary>
        /// 开始截取尾的开始位置
        /// </summary>
        public int? IndexBack { get; set; }
        /// <summary>
        /// 开始截取头的个数
        /// </summary>
        public int? CountFront { get; set; }
        /// <summary>
        /// 开始截取尾巴的个数
        /// </summary>
        public int? CountBack { get; set; }
        /// <summary>
        /// 空构造函数，默认从文件名头部开始截取
        /// </summary>
        public DeleteInfo()
        {
            IsFront = true;
            // Null means no value was entered, which is distinct from zero, a real position or
            // count.
            IndexFront = null;
            IndexBack = null;
            CountFront = null;
            CountBack = null;
        }
    }
}
