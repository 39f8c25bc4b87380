/*
 * Serializable insert settings: a front-or-back choice plus, for each side, an optional index and
 * a content string.
 */
using System;

namespace PriroTor.Setting
{
    [Serializable]
    public class InsertInfo
    {
        public bool InsertFromFront { get; set; }
        ///<summary>optional</summary>
        public int? IndexFront { get; set; }
        ///<summary>optional</summary>
        public int? IndexBack { get; set; }
        public string ContentFront { get; set; }
        public string ContentBack { get; set; }

        /// <summary>
        /// Both indexes start null and both contents empty, with insertion from the front selected.
        /// </summary>
        public InsertInfo()
        {
            InsertFromFront = true;
            IndexBack = null;
            ContentFront = "";
            IndexFront = null;
            ContentBack = "";
        }
    }
}
