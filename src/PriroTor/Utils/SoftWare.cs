/*
 * Two values: FileNameSpirit is zero and FolderSpirit is one.
 */
namespace PriroTor.Utils
{
    public enum SoftWare
    {
        FileNameSpirit,
        FolderSpirit,
    }
}
