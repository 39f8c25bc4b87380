/*
 * Six character classes, numbered zero to five in declaration order.
 */
namespace PriroTor.Utils
{
    public enum DeleteType
    {
        Space,
        Number,
        Chinese,
        UpperCaseLetters,
        LowerCaseLetters,
        AllLetters,
    }
}
