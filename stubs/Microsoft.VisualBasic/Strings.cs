// Stand-in for Microsoft.VisualBasic.Strings (Debian's Mono has no Microsoft.VisualBasic.dll): only StrReverse, which Spirit calls.
using System;

namespace Microsoft.VisualBasic
{
    public static class Strings
    {
        public static string StrReverse(string expression)
        {
            if (string.IsNullOrEmpty(expression))
                return "";
            char[] chars = expression.ToCharArray();
            Array.Reverse(chars);
            return new string(chars);
        }
    }
}
