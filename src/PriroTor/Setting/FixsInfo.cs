/*
 * Serializable settings pairing prefix and suffix strings with an IsPrefix flag, defaulting to
 * empty strings and true.
 */
using System;

namespace PriroTor.Setting
{
    [Serializable]
    public class FixsInfo
    {
        public bool IsPrefix { get; set; }
        public string Prefix { get; set; }
        public string Suffix { get; set; }

        public FixsInfo()
        {
            IsPrefix = true;
            Prefix = "";
            Suffix = "";
        }
    }
}
