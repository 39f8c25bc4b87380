/*
 * Four extension case options; None is zero, the default value.
 */
namespace PriroTor.Model
{
    public enum ExtensionCaseStyle
    {
        None,
        Uppercase,
        Lowercase,
        TitleCase,
    }
}
