/*
 * Serializable numbering settings: a NumStyle with a text per style, nullable start, increment and
 * Bits, and an Addition string.
 */
using System;
using PriroTor.Model;

namespace PriroTor.Setting
{
    [Serializable]
    public class NumInfo
    {
        public NumStyle Style { get; set; }
        public string NewNameAndNum { get; set; }
        public string NumAndNewName { get; set; }
        public string Custom { get; set; }
        public int? Start { get; set; }
        public int? Increment { get; set; }
        ///<summary>Optional</summary>
        public int? Bits { get; set; }
        public string Addition { get; set; }

        /// <summary>
        /// Defaults count from 1 by 1; the three style texts stay null while Addition starts empty.
        /// </summary>
        public NumInfo()
        {
            Style = NumStyle.NewNameAndNum;
            Start = 1;
            Increment = 1;
            Bits = null;
            Addition = "";
        }
    }
}
