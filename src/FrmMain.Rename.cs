/*
 * Batch-rename handlers on the main form edit the rows of dtContext, where "filename" holds the
 * proposed new name, "name" the original name, "fullname" the full path and "status" a per-row
 * marker. Insert and delete edit only the part before the extension, revert copies "name" back,
 * the duplicate check compares the resulting paths, and random order rebuilds the table in
 * shuffled order. Each handler first returns if IsFileListEmpty() is true, and most end by
 * refreshing lvFile so the edited rows are shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using PriroTor.Setting;
using Spirit.Forms;
namespace Spirit
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Inserts the dialog's text into every row's name, before the extension. From the front
        /// the position is IndexFront; from the back it is counted from the end, e.g. "photo" with
        /// IndexBack 2 gives 5 - 2 = 3, so "X" makes "phoXto".
        /// </summary>
        private void btnInsert_Click(object o, EventArgs t)
        {
            if (IsFileListEmpty())
                return;
            FrmInsert frmInsert = new FrmInsert();
            if (frmInsert.ShowDialog() != DialogResult.OK)
                return;
            InsertInfo insertInfo = frmInsert.InsertInfo;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (DataRow dataRow in dtContext.Rows)
                {
                    string fileName = (string)dataRow["filename"];
                    string mainName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    int startIndex = 0;
                    string content = "";
                    if (insertInfo.InsertFromFront)
                    {
                        startIndex = insertInfo.IndexFront.Value;
                        content = insertInfo.ContentFront;
                    }
                    else
                    {
                        startIndex = mainName.Length - insertInfo.IndexBack.Value;
                        content = insertInfo.ContentBack;
                    }
                    // A position outside 0..length (e.g. IndexFront 10 on "photo") leaves that
                    // row's name unchanged instead of throwing.
                    if (startIndex >= 0 && startIndex <= mainName.Length)
                    {
                        mainName = mainName.Insert(startIndex, content);
                    }
                    dataRow["filename"] = mainName + extension;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.lvFile.Refresh();
            }
        }
        /// <summary>
        /// Removes characters from every row's name, leaving the extension alone. Deleting from the
        /// back reverses the name, deletes from the front and reverses it back: "photo" with
        /// IndexBack 1 and CountBack 2 becomes "otohp", then "ohp", then "pho", so IndexBack 0 is
        /// the last character.
        /// </summary>
        private void btnDelete_Click(object o, EventArgs t)
        {
            if (IsFileListEmpty())
                return;
            FrmDelete frmDelete = new FrmDelete();
            if (frmDelete.ShowDialog() != DialogResult.OK)
                return;
            DeleteInfo deleteInfo = frmDelete.DeleteInfo;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                foreach (DataRow dataRow in this.dtContext.Rows)
                {
                    string fileName = (string)dataRow["filename"];
                    string mainName = Path.GetFileNameWithoutExtension(fileName);
                    string extension = Path.GetExtension(fileName);
                    int startIndex = 0;
                    int count = 0;
                    if (deleteInfo.IsFront)
                    {
                        startIndex = deleteInfo.IndexFront.Value;
                        count = deleteInfo.CountFront.Value;
                    }
                    else
                    {
                        mainName = Microsoft.VisualBasic.Strings.StrReverse(mainName);
                        startIndex = deleteInfo.IndexBack.Value;
                        count = deleteInfo.CountBack.Value;
                    }
                    // A start at or past the end leaves the name unchanged; a count running past
                    // the end cuts everything from the start onward.
                    if (startIndex < mainName.Length)
                    {
                        if (startIndex + count > mainName.Length)
                        {
                            mainName = mainName.Remove(startIndex);
                        }
                        else
                        {
                            mainName = mainName.Remove(startIndex, count);
                        }
                    }
                    // Only the back mode's name is still reversed, so only it is reversed again
                    // before the extension is put back.
                    dataRow["filename"] = (deleteInfo.IsFront ? mainName : Microsoft.VisualBasic.Strings.StrReverse(mainName)) + extension;
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.lvFile.Refresh();
            }
        }
        /// <summary>
        /// FrmBatch is handed dtContext itself; the list is refreshed only when the dialog returns
        /// OK.
        /// </summary>
        private void StartRename_Click(object o, EventArgs t)
        {
            if (IsFileListEmpty())
                return;
            FrmBatch frmBatch = new FrmBatch(dtContext);
            if (frmBatch.ShowDialog() != DialogResult.OK)
                return;
            lvFile.Refresh();
        }
        /// <summary>
        /// Two passes: the first clears every status and collects each row's target path in lower
        /// case, and the second counts how often its own path appears. A row always matches itself,
        /// so more than one match means a clash; "A.txt" and "a.TXT" in one folder both get the
        /// marker. Only rows in the list are compared, not files on disk.
        /// </summary>
        private void CheckDuplicates_Click(object o, EventArgs t)
        {
            if (IsFileListEmpty())
                return;
            List<string> newNames = new List<string>();
            foreach (DataRow dataRow in this.dtContext.Rows)
            {
                dataRow["status"] = "";
                string fullName = (string)dataRow["fullname"];
                string newName = Path.Combine(Path.GetDirectoryName(fullName), (string)dataRow["filename"]).ToLower();
                newNames.Add(newName);
            }
            foreach (DataRow dataRow in this.dtContext.Rows)
            {
                int length = 0;
                string fullName = (string)dataRow["fullname"];
                string newName = Path.Combine(Path.GetDirectoryName(fullName), (string)dataRow["filename"]).ToLower();
                foreach (string existForNames in newNames)
                {
                    if (existForNames == newName)
                    {
                        length++;
                    }
                }
                if (length > 1)
                    dataRow["status"] = "重名";
            }
            this.lvFile.Refresh();
            // Counts the marked rows by filtering the table on the same status text set above.
            int count = dtContext.Select("status = '重名'").Length;
            if (count == 0)
            {
                MessageBox.Show("没有重名的文件。", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            MessageBox.Show("有" + count + "个文件重名。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }
        /// <summary>
        /// Discards all pending edits by restoring each row's "filename" from its "name" column.
        /// </summary>
        private void btnRevert_Click(object o, EventArgs t)
        {
            if (IsFileListEmpty()) return;
            foreach (DataRow dataRow in dtContext.Rows)
            {
                dataRow["filename"] = dataRow["name"];
            }
            lvFile.Refresh();
        }
        /// <summary>
        /// Shuffles the rows by repeatedly picking one of the remaining rows at random, copying it
        /// into an empty table with the same columns and removing it from the original, so each
        /// remaining row is equally likely at each step.
        /// </summary>
        private void RandomOrder_Click(object o, EventArgs t)
        {
            if (IsFileListEmpty())
                return;
            if (lvFile.Items.Count == 1)
            {
                MessageBox.Show("没有文件，不用排列。", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            try
            {
                try
                {
                    Random random = new Random();
                    DataTable tempTable1 = dtContext.Clone();
                    int count = dtContext.Rows.Count;
                    for (int times = count; times > 0; times--)
                    {
                        int index1 = random.Next(0, times);
                        DataRow dr1 = dtContext.Rows[index1];
                        tempTable1.ImportRow(dr1);
                        dtContext.Rows.Remove(dr1);
                    }
                    // After the loop the old table has no rows, so the field is pointed at the
                    // rebuilt one.
                    dtContext = tempTable1;
                    lvFile.Refresh();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
