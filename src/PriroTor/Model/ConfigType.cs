/*
 * Nine config kinds, numbered zero to eight in declaration order.
 */
namespace PriroTor.Model
{
    public enum ConfigType
    {
        DeleteInfo,
        ExtentionInfo,
        FileNameCaseInfo,
        FixsInfo,
        FolderNameCaseInfo,
        InsertInfo,
        NumInfo,
        RandomInfo,
        ReplaceInfo,

    }
}
