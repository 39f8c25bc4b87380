/*
 * Four folder name case options; None is zero, the default.
 */
namespace PriroTor.Model
{
    public enum FolderNameCaseStyle
    {
        None,
        Uppercase,
        Lowercase,
        TitleCase,
    }
}
