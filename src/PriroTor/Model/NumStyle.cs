/*
 * Five numbering layouts; Custom is zero, the default for unset values.
 */
namespace PriroTor.Model
{
    public enum NumStyle
    {
        Custom,
        OldNameAndNum,
        NumAndOldName,
        NewNameAndNum,
        NumAndNewName,
    }
}
