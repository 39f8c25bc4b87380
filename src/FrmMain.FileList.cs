/*
 * Shows the rows of the dtContext DataTable in a virtual ListView and lets the user change each
 * row's proposed file name. The list holds no items of its own: it asks for each item by index,
 * and the item is built from the row at that position. Each item's Tag keeps its DataRow, so
 * edits, case changes and extension changes write into the table, and a Refresh redraws from it.
 * Sorting by a column replaces dtContext with a sorted copy, so the display order follows the row
 * order.
 */
using Spirit.Forms;
using PriroTor.Model;
using PriroTor.Setting;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Spirit
{
	public partial class FrmMain : Form
	{
		private void ListViewFiles_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// GetItemAt returns null when the double-click lands on empty space, so there is
			// nothing to edit.
			ListViewItem item = lvFile.GetItemAt(e.X, e.Y);
			if (item == null)
				return;

			// The Tag is the DataRow set in CreateListViewItem, so writing to it changes dtContext
			// directly.
			DataRow row = item.Tag as DataRow;
			FrmEdit frmEdit = new FrmEdit((string)row["fullname"], (string)row["name"], (string)row["filename"], (string)row["status"]);
			if (frmEdit.ShowDialog() != DialogResult.OK)
				return;

			// Only the filename column is written back, and Refresh makes the list rebuild the
			// item from the updated row.
			row["filename"] = frmEdit.NewFileName;
			lvFile.Refresh();
		}

		private void ListViewFiles_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			// No item is supplied while no table is loaded.
			if (dtContext == null)
				return;

			e.Item = CreateListViewItem(dtContext.Rows[e.ItemIndex]);
		}

		private void ListViewFiles_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (lvFile.Items.Count == 0)
				return;

			ColumnHeader column = lvFile.Columns[e.Column];
			// The column's Tag remembers its last direction, so clicks go ASC, DESC, ASC. Both an
			// unsorted column and one last sorted DESC become ASC.
			string sortOrder = column.Tag == null ? "" : (string)column.Tag;
			if (sortOrder == "" || sortOrder == "DESC")
				sortOrder = "ASC";
			else
				sortOrder = "DESC";
			column.Tag = sortOrder;

			string columnName = column.Name;
			// The sort expression uses the header's Name as a DataColumn name. Rows are copied
			// into an empty clone in sorted order, because the virtual list reads rows by
			// position.
			DataTable sortedTable = dtContext.Clone();
			DataRow[] sortedRows = dtContext.Select("", columnName + " " + sortOrder);
			for (int i = 0; i < sortedRows.Length; i++)
			{
				DataRow row = sortedRows[i];
				sortedTable.ImportRow(row);
			}
			sortedTable.AcceptChanges();

			dtContext = sortedTable;
			// Resetting VirtualListSize and refreshing makes the list request every item again
			// from the new table.
			lvFile.VirtualListSize = dtContext.Rows.Count;
			lvFile.Refresh();
		}

		private ListViewItem CreateListViewItem(DataRow row)
		{
			ListViewItem item = new ListViewItem((string)row["name"]);
			// This must be false, or the red ForeColor set on the status sub-item below is
			// ignored.
			item.UseItemStyleForSubItems = false;
			item.ImageIndex = iconImageProvider.GetImageIndex((string)row["fullname"]);
			item.SubItems.Add((string)row["filename"]);
			string status = (string)row["status"];
			item.SubItems.Add(status);
			item.Tag = row;
			// Only that exact status value is shown in red. Every other status is black.
			item.SubItems[2].ForeColor = string.Equals(status, "重名") ? Color.Red : Color.Black;
			return item;
		}

		private void ChangeCase_Click(object sender, EventArgs e)
		{
			if (IsFileListEmpty())
				return;

			FrmCase frmCase = new FrmCase();
			if (frmCase.ShowDialog() != DialogResult.OK)
				return;

			FileNameCaseInfo caseInfo = frmCase.NameCase;
			try {
				Cursor = Cursors.WaitCursor;
				FileNameCaseStyle fileNameCaseStyle = caseInfo.NameCase;
				ExtensionCaseStyle extensionCaseStyle = caseInfo.ExtensionCase;
				foreach (DataRow row in dtContext.Rows)
				{
					string fileName = (string)row["filename"];
					// Path.GetExtension keeps the dot, so "Photo.JPG" splits into "Photo" and
					// ".JPG". Lowercasing both parts gives "photo.jpg".
					string name = Path.GetFileNameWithoutExtension(fileName);
					switch (fileNameCaseStyle)
					{
						case FileNameCaseStyle.Lowercase:
							name = name.ToLower();
							break;
						case FileNameCaseStyle.TitleCase:
							// ToTitleCase uses the current culture and leaves words that are
							// entirely uppercase unchanged.
							name = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(name);
							break;
						case FileNameCaseStyle.Uppercase:
							name = name.ToUpper();
							break;
					}

					string extension = Path.GetExtension(fileName);
					switch (extensionCaseStyle)
					{
						case ExtensionCaseStyle.Uppercase:
							extension = extension.ToUpper();
							break;
						case ExtensionCaseStyle.Lowercase:
							extension = extension.ToLower();
							break;
						case ExtensionCaseStyle.TitleCase:
							extension = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(extension);
							break;
					}

					row["filename"] = name + extension;
				}
			} finally {
				Cursor = Cursors.Default;
				lvFile.Refresh();
			}
		}

		private bool IsFileListEmpty()
		{
			if (lvFile.Items.Count != 0)
				return false;

			// Both the case and the extension commands rely on this check to stop early on an
			// empty list.
			MessageBox.Show("没有选中待修改扩展名的文件！", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return true;
		}

		private void ChangeExtension_Click(object sender, EventArgs e)
		{
			if (IsFileListEmpty())
				return;

			FrmExtention frmExtension = new FrmExtention();
			if (frmExtension.ShowDialog() != DialogResult.OK)
				return;

			try {
				Cursor = Cursors.WaitCursor;
				// The "all" option replaces every extension. Otherwise only rows whose extension
				// matches the old one are changed.
				if (frmExtension.rbtnAll.Checked)
				{
					foreach (DataRow row in dtContext.Rows)
					{
						string fileName = (string)row["filename"];
						string name = Path.GetFileNameWithoutExtension(fileName);
						string newExtension = PriroTor.Utils.CommonUtils.GetExtension(frmExtension.txtNewAllExt.Text);
						row["filename"] = name + newExtension;
					}
				}
				else
				{
					foreach (DataRow row in dtContext.Rows)
					{
						string fileName = (string)row["filename"];
						string name = Path.GetFileNameWithoutExtension(fileName);
						string extension = Path.GetExtension(fileName);
						string oldExtension = PriroTor.Utils.CommonUtils.GetExtension(frmExtension.txtOldExt.Text);
						string newExtension = PriroTor.Utils.CommonUtils.GetExtension(frmExtension.txtNewExt.Text);
						// The match ignores case, so an old extension ".txt" also matches "a.TXT".
						if (extension.ToLower() == oldExtension.ToLower())
							row["filename"] = name + newExtension;
					}
				}
			} finally {
				Cursor = Cursors.Default;
				lvFile.Refresh();
			}
		}
	}
}
