/*
 * Serializable random-text settings: a Minimun–Maximum range, four character-kind flags, and a
 * Custom flag with a Defined string.
 */
using System;

namespace PriroTor.Setting
{
    [Serializable]
    public class RandomInfo
    {
        public int Minimun { get; set; }
        public int Maximum { get; set; }
        public bool UpperCase { get; set; }
        public bool LowerCase { get; set; }
        public bool Chinese { get; set; }
        public bool Number { get; set; }
        public bool Custom { get; set; }
        public string Defined { get; set; }

        /// <summary>
        /// Defaults: range 10 to 10, all four kind flags on, Custom off, Defined empty.
        /// </summary>
        public RandomInfo()
        {
            Minimun = 10;
            Maximum = 10;
            UpperCase = true;
            LowerCase = true;
            Chinese = true;
            Number = true;
            Custom = false;
            Defined = "";
        }
    }
}
