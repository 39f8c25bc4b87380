/*
 * Serializable setting holding one FolderNameCaseStyle value, which a new instance sets to None.
 */
using System;
using PriroTor.Model;


namespace PriroTor.Setting
{
    [Serializable]
    public class FolderNameCaseInfo
    {
        public FolderNameCaseStyle NameCase { get; set; }

        public FolderNameCaseInfo()
        {
            NameCase = FolderNameCaseStyle.None;
        }
    }
}
