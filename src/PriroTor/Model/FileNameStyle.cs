/*
 * Four choices combining path and extension; NameWithExtension is the default zero.
 */
namespace PriroTor.Model
{
    public enum FileNameStyle
    {
        NameWithExtension,
        NameWithoutExtension,
        PathAndNameWithExtension,
        PathAndNameWithoutExtension,
    }
}
