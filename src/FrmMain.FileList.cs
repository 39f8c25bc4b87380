using Spirit.Forms;
using PriroTor.Model;
using PriroTor.Setting;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;

namespace Spirit
{
	public partial class FrmMain : Form
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListViewFiles_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			ListViewItem item = lvFile.GetItemAt(e.X, e.Y);
			if (item == null)
				return;

			DataRow row = item.Tag as DataRow;
			FrmEdit frmEdit = new FrmEdit((string)row[0], (string)row[1], (string)row[2], (string)row[3]);
			if (frmEdit.ShowDialog() != DialogResult.OK)
				return;

			row[2] = frmEdit.NewFileName;
			lvFile.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListViewFiles_RetrieveVirtualItem(object sender, RetrieveVirtualItemEventArgs e)
		{
			if (dtContext == null)
				return;

			e.Item = CreateListViewItem(dtContext.Rows[e.ItemIndex]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ListViewFiles_ColumnClick(object sender, ColumnClickEventArgs e)
		{
			if (lvFile.Items.Count == 0)
				return;

			ColumnHeader column = lvFile.Columns[e.Column];
			string sortOrder = column.Tag == null ? "" : (string)column.Tag;
			if (sortOrder == "" || sortOrder == "DESC")
				sortOrder = "ASC";
			else
				sortOrder = "DESC";
			column.Tag = sortOrder;

			string columnName = column.Name;
			DataTable sortedTable = dtContext.Clone();
			DataRow[] sortedRows = dtContext.Select("", columnName + " " + sortOrder);
			for (int i = 0; i < sortedRows.Length; i++)
			{
				DataRow row = sortedRows[i];
				sortedTable.ImportRow(row);
			}
			sortedTable.AcceptChanges();

			dtContext = sortedTable;
			lvFile.VirtualListSize = dtContext.Rows.Count;
			lvFile.Refresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ListViewItem CreateListViewItem(DataRow row)
		{
			ListViewItem item = new ListViewItem((string)row[1]);
			item.UseItemStyleForSubItems = false;
			item.ImageIndex = iconImageProvider.GetImageIndex((string)row[0]);
			item.SubItems.Add((string)row[2]);
			string status = (string)row[3];
			item.SubItems.Add(status);
			item.Tag = row;
			item.SubItems[2].ForeColor = string.Equals(status, "重名") ? Color.Red : Color.Black;
			return item;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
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
					string fileName = (string)row[2];
					string name = Path.GetFileNameWithoutExtension(fileName);
					switch (fileNameCaseStyle)
					{
						case FileNameCaseStyle.Lowercase:
							name = name.ToLower();
							break;
						case FileNameCaseStyle.TitleCase:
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

					row[2] = name + extension;
				}
			} finally {
				Cursor = Cursors.Default;
				lvFile.Refresh();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsFileListEmpty()
		{
			if (lvFile.Items.Count != 0)
				return false;

			MessageBox.Show("没有选中待修改扩展名的文件！", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ChangeExtension_Click(object sender, EventArgs e)
		{
			if (IsFileListEmpty())
				return;

			FrmExtention frmExtension = new FrmExtention();
			if (frmExtension.ShowDialog() != DialogResult.OK)
				return;

			try {
				Cursor = Cursors.WaitCursor;
				if (frmExtension.rbtnAll.Checked)
				{
					foreach (DataRow row in dtContext.Rows)
					{
						string fileName = (string)row[2];
						string name = Path.GetFileNameWithoutExtension(fileName);
						string newExtension = PriroTor.Utils.CommonUtils.GetExtension(frmExtension.txtNewAllExt.Text);
						row[2] = name + newExtension;
					}
				}
				else
				{
					foreach (DataRow row in dtContext.Rows)
					{
						string fileName = (string)row[2];
						string name = Path.GetFileNameWithoutExtension(fileName);
						string extension = Path.GetExtension(fileName);
						string oldExtension = PriroTor.Utils.CommonUtils.GetExtension(frmExtension.txtOldExt.Text);
						string newExtension = PriroTor.Utils.CommonUtils.GetExtension(frmExtension.txtNewExt.Text);
						if (extension.ToLower() == oldExtension.ToLower())
							row[2] = name + newExtension;
					}
				}
			} finally {
				Cursor = Cursors.Default;
				lvFile.Refresh();
			}
		}
	}
}
