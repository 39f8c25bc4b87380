/*
 * Renames the files listed in a DataTable on a background thread while a progress bar counts the
 * rows handled, then closes the form with an OK result. Loading the form starts the worker, and
 * closing the form aborts the worker if it is still running. Each row's status column records one
 * of three outcomes: the name was unchanged, the file was renamed, or the rename failed, with the
 * exception message.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualBasic.Devices;

namespace Spirit;

public class FrmBatch : Form
{
	private Thread FileHandleThread;

	private DataTable fileInfos;

	private IContainer components;

	private ProgressBar ProgressBar;

	public FrmBatch(DataTable dataTable)
	{
		fileInfos = dataTable;
		InitializeComponent();
		// Lets the worker thread set the progress bar directly instead of going through Invoke.
		Control.CheckForIllegalCrossThreadCalls = false;
	}

	private void FrmBatch_Load(object sender, EventArgs e)
	{
		FormClosing += FrmBatch_FormClosing;
		FileHandleThread = new Thread(ExecHandle);
		FileHandleThread.Start();
	}

	private void FrmBatch_FormClosing(object sender, FormClosingEventArgs e)
	{
		if (FileHandleThread != null && FileHandleThread.IsAlive)
		{
			FileHandleThread.Abort();
		}
	}

	private void ExecHandle()
	{
		checked
		{
			Thread.Sleep(500);
			// Maximum equals the row count and Value is set to the row number after each row, so
			// Value reaches Maximum at the last row.
			ProgressBar.Maximum = fileInfos.Rows.Count;
			ProgressBar.Minimum = 0;
			ProgressBar.Value = 0;
			int num = 0;
			Computer computer = new Computer();
			foreach (DataRow row in fileInfos.Rows)
			{
				num++;
				string oldPath = (string)row["fullname"];
				string oldName = (string)row["name"];
				string newName = (string)row["filename"];
				if (oldName == newName)
				{
					row["status"] = "未更改";
				}
				else
				{
					try
					{
						computer.FileSystem.RenameFile(oldPath, newName);
						// Updates the row to point at the renamed file in the same directory.
						row["fullname"] = Path.Combine(Path.GetDirectoryName(oldPath), newName);
						row["name"] = newName;
						row["status"] = "完成";
					}
					catch (Exception ex)
					{
						row["status"] = "失败：" + ex.Message;
					}
				}
				ProgressBar.Value = num;
			}
			Thread.Sleep(500);
			// Runs on the UI thread and sets DialogResult, which closes the form when it is shown
			// modally.
			BeginInvoke((Action)(() => DialogResult = DialogResult.OK));
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		checked
		{
			ProgressBar = new ProgressBar();
			SuspendLayout();
			ProgressBar.Location = new Point(12, 21);
			ProgressBar.Name = "ProgressBar";
			ProgressBar.Size = new Size(493, 12);
			ProgressBar.TabIndex = 2;
			AutoScaleDimensions = new SizeF(6f, 12f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(524, 55);
			ControlBox = false;
			Controls.Add(ProgressBar);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			Name = "FrmBatch";
			StartPosition = FormStartPosition.CenterParent;
			Load += FrmBatch_Load;
			ResumeLayout(false);
		}
	}
}
