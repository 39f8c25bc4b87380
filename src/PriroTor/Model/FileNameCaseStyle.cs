/*
 * Four file name case options; None is zero, the default.
 */
namespace PriroTor.Model
{
    public enum FileNameCaseStyle
    {
        None,
        Uppercase,
        Lowercase,
        TitleCase,
    }
}
