/*
 * Two choices; NameWithoutPath is value zero and so the default.
 */
namespace PriroTor.Model
{
    public enum FolderNameStyle
    {
        NameWithoutPath,
        NameWithPath,
    }
}
