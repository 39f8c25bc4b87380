/*
 * Drives the main window through the ways files get into its list and checks the outcome: each
 * test builds files in a temporary folder, opens FrmMain and exercises a handler such as
 * AddFiles_Click, BatchFolders_Click or lvFile_DragDrop, then compares the fullname, filename or
 * name column and the CountLab text. Further tests cover the context menu's open-location command,
 * the update prompt at start-up against a local python3 server process, and the exit question when
 * the window closes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using PriroTor.Forms;
using Xunit;

namespace Spirit.Tests
{
    public class FileListTests
    {
        /// <summary>
        /// Orders a column's values with ordinal comparison so the result depends neither on the
        /// list's row order nor on the current culture.
        /// </summary>
        static string[] Sorted(FrmMain frm, string column) => Ui.Column(frm, column).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        /// <summary>
        /// Joins each relative name to dir and sorts the same way as Sorted, so expected and actual
        /// arrays line up element by element.
        /// </summary>
        static string[] Paths(string dir, params string[] files) =>
            files.Select(f => Path.Combine(dir, f)).OrderBy(n => n, StringComparer.Ordinal).ToArray();

        /// <summary>
        /// Runs the message loop in 20 ms steps until done returns true or ms milliseconds pass; on
        /// timeout it returns silently and leaves the next assertion to fail.
        /// </summary>
        static void Pump(Func<bool> done, int ms)
        {
            var watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
        }

        /// <summary>The folder that holds Spirit.csproj, above the test assembly.</summary>
        static string Root()
        {
            // Climbs one folder at a time from the test assembly's folder until one holds
            // Spirit.csproj; if no ancestor holds it, dir.Parent ends as null and the loop throws
            // NullReferenceException.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Spirit.csproj"))) dir = dir.Parent;
            return dir.FullName;
        }

        [Fact]
        public void AddFiles_ListsTheChosenFiles()
        {
            // Three files exist but only a.txt and b.jpg are chosen, so c.txt must stay out and
            // the label must read 2.
            string dir = Ui.TempDir("a.txt", "b.jpg", "c.txt");
            var frm = Ui.Main();
            Ui.Answer(Ui.Choose(Paths(dir, "a.txt", "b.jpg")));
            Ui.Click(frm, "AddFiles_Click");

            Assert.Equal(Paths(dir, "a.txt", "b.jpg"), Sorted(frm, "fullname"));
            Assert.Equal(new[] { "a.txt", "b.jpg" }, Sorted(frm, "filename"));
            Assert.Empty(Ui.Messages);
            Assert.Equal("2 个文件", Ui.Get<ToolStripStatusLabel>(frm, "CountLab").Text);
            frm.Dispose();
        }

        [Fact]
        public void AddFolderWithSubfolders_ListsFilesAtEveryDepth()
        {
            // Files lie at depths 0, 1 and 2 and all three are expected; the name column holds
            // bare names without folders.
            string dir = Ui.TempDir("a.txt", "sub/b.txt", "sub/deep/c.jpg");
            var frm = Ui.Main();
            Ui.Answer(Ui.Choose(dir));
            Ui.Click(frm, "AddFolderWithSubfolders_Click");

            Assert.Equal(Paths(dir, "a.txt", "sub/b.txt", "sub/deep/c.jpg"), Sorted(frm, "fullname"));
            Assert.Equal(new[] { "a.txt", "b.txt", "c.jpg" }, Sorted(frm, "name"));
            Assert.Equal("3 个文件", Ui.Get<ToolStripStatusLabel>(frm, "CountLab").Text);
            frm.Dispose();
        }

        [Fact]
        public void BatchFolders_ListsTopLevelFilesOfEachAndRefusesANonFolderLine()
        {
            // The first folder also holds sub/x.txt, yet the expected list has only a.txt and
            // b.jpg, so a batch folder adds its top-level files alone.
            string one = Ui.TempDir("a.txt", "sub/x.txt"), two = Ui.TempDir("b.jpg");
            var frm = Ui.Main();
            Ui.Answer(Ui.Dialog<FrmBatchFolders>(d => d.txtPaths.Text = one + "\r\n" + two));
            Ui.Click(frm, "BatchFolders_Click");
            var listed = Paths(one, "a.txt").Concat(Paths(two, "b.jpg")).OrderBy(n => n, StringComparer.Ordinal).ToArray();
            Assert.Equal(listed, Sorted(frm, "fullname"));
            Assert.Empty(Ui.Messages);

            string missing = Path.Combine(two, "nope");
            Ui.Answer(Ui.Dialog<FrmBatchFolders>(d => d.txtPaths.Text = one + "\r\n" + missing),
                      Ui.Dialog<FrmBatchFolders>(d => { }, "btnNO"));
            Ui.Click(frm, "BatchFolders_Click");
            Assert.Equal(new[] { $"第 2 行“{missing}”不是已有的文件夹" }, Ui.Messages);
            Assert.Equal(listed, Sorted(frm, "fullname"));
            frm.Dispose();
        }

        [Fact]
        public void BatchFiles_ListsTheFiles()
        {
            // skip.txt sits in the same folder but is not in the dialog text, so it must not be
            // listed.
            string one = Ui.TempDir("a.txt", "skip.txt"), two = Ui.TempDir("b.jpg");
            var frm = Ui.Main();
            Ui.Answer(Ui.Dialog<FrmBatchFiles>(d => d.txtPaths.Text = Path.Combine(one, "a.txt") + "\r\n" + Path.Combine(two, "b.jpg")));
            Ui.Click(frm, "BatchFiles_Click");

            Assert.Equal(Paths(one, "a.txt").Concat(Paths(two, "b.jpg")).OrderBy(n => n, StringComparer.Ordinal), Sorted(frm, "fullname"));
            Assert.Equal(new[] { "a.txt", "b.jpg" }, Sorted(frm, "filename"));
            Assert.Empty(Ui.Messages);
            frm.Dispose();
        }

        [Fact]
        public void DropFolderAndFile_ListsTopLevelFilesAndTheFileOnce()
        {
            // The window opens with f/a.txt already listed; dropping folder f and c.jpg must add
            // b.txt and c.jpg, skip f/sub/x.txt and not list a.txt again, giving 3 files.
            string dir = Ui.TempDir("f/a.txt", "f/b.txt", "f/sub/x.txt", "c.jpg");
            string folder = Path.Combine(dir, "f"), file = Path.Combine(dir, "c.jpg");
            var frm = Ui.Main(Path.Combine(folder, "a.txt"));
            // FileDrop with a string array of paths is the format a file drop from the shell
            // carries.
            var data = new DataObject(DataFormats.FileDrop, new[] { folder, file });
            Ui.Answer();
            Ui.Call(frm, "lvFile_DragDrop", Ui.Get<ListView>(frm, "lvFile"),
                new DragEventArgs(data, 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));

            Assert.Equal(Paths(dir, "c.jpg", "f/a.txt", "f/b.txt"), Sorted(frm, "fullname"));
            Assert.Empty(Ui.Messages);
            Assert.Equal("3 个文件", Ui.Get<ToolStripStatusLabel>(frm, "CountLab").Text);
            frm.Dispose();
        }

        [Fact]
        public void ClearList_EmptiesListAndCount()
        {
            string dir = Ui.TempDir("a.txt", "b.txt");
            var frm = Ui.Main(Paths(dir, "a.txt", "b.txt"));
            Ui.Click(frm, "Clear_Click");

            // Both the data table and the list view's VirtualListSize must drop to 0, and the
            // label must follow.
            Assert.Equal(0, Ui.Table(frm).Rows.Count);
            Assert.Equal(0, Ui.Get<ListView>(frm, "lvFile").VirtualListSize);
            Assert.Equal("0 个文件", Ui.Get<ToolStripStatusLabel>(frm, "CountLab").Text);
            frm.Dispose();
        }

        [Fact]
        public void OpenFileLocation_ShowsTheSelectedFileInExplorer()
        {
            string dir = Ui.TempDir("a.txt"), log = Path.Combine(dir, "explorer.log");
            string file = Path.Combine(dir, "a.txt");
            var frm = Ui.Main(file);
            var list = Ui.Get<ListView>(frm, "lvFile");
            var item = Ui.Get<ToolStripMenuItem>(frm, "OpenFileLocation");
            // With no row selected, opening the context menu must leave OpenFileLocation disabled;
            // after selecting row 0 it must be enabled.
            Ui.Call(frm, "ContextMenu_Opening", null, new CancelEventArgs());
            Assert.False(item.Enabled);

            list.SelectedIndices.Add(0);
            Ui.Call(frm, "ContextMenu_Opening", null, new CancelEventArgs());
            Assert.True(item.Enabled);

            string path = Environment.GetEnvironmentVariable("PATH");
            try
            {
                // Puts the project's stubs/bin folder first on PATH, joined with ':' as on Unix,
                // so the program OpenFileLocation_Click starts is looked up there first; the
                // assertion later reads the file named by EXPLORER_LOG.
                Environment.SetEnvironmentVariable("PATH", Path.Combine(Root(), "stubs", "bin") + ":" + path);
                Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
                Ui.Click(frm, "OpenFileLocation_Click");
                // Waits up to 5 s for a finished line in the log, because the started process runs
                // on its own.
                Pump(() => File.Exists(log) && File.ReadAllText(log).Contains("\n"), 5000);
            }
            finally
            {
                // Restored in finally so later tests in the same process see the original PATH
                // even if the click throws.
                Environment.SetEnvironmentVariable("PATH", path);
                Environment.SetEnvironmentVariable("EXPLORER_LOG", null);
            }
            // Exactly one line naming the selected file's full path is expected.
            Assert.Equal("explorer.exe: show " + file + "\n", File.ReadAllText(log));
            frm.Dispose();
        }

        /// <summary>
        /// "2.1" must raise the prompt and "1.9" must not.
        /// </summary>
        [Theory]
        [InlineData("2.1", true)]
        [InlineData("1.9", false)]
        public void UpdateCheckAtStart_AsksOnlyForANewerVersion(string version, bool asks)
        {
            // The same text goes to the server as an argument and is expected at the start of the
            // prompt, followed by the window's own question.
            string message = "发现新版本 " + version;
            // python3 runs update-server.py from the project's stubs folder with the version, a
            // download address and the message as arguments.
            var server = Process.Start(new ProcessStartInfo("python3",
                $"\"{Path.Combine(Root(), "stubs", "update-server.py")}\" {version} http://updates.example/download \"{message}\"")
            { UseShellExecute = false });
            FrmMain frm = null;
            try
            {
                Pump(() => { try { using (new TcpClient("127.0.0.1", 80)) return true; } catch (SocketException) { return false; } }, 5000);
                Ui.Answer(DialogResult.No);
                frm = Ui.Main();
                // Waits 10 s when a prompt is expected and 4 s otherwise, giving a late prompt
                // time to appear and fail the empty check.
                Pump(() => Ui.Messages.Count > 0, asks ? 10000 : 4000);
                if (asks)
                    Assert.Equal(new[] { message + "\r\n真的要放弃当前变况吗？" }, Ui.Messages);
                else
                    Assert.Empty(Ui.Messages);
            }
            finally
            {
                // Kill and then WaitForExit so the process is gone and port 80 is free before
                // another case starts its own server.
                server.Kill();
                server.WaitForExit();
                frm?.Dispose();
            }
        }

        [Fact]
        public void Closing_AsksAndStaysOpenUnlessAnsweredYes()
        {
            var frm = Ui.Main();
            // Answered No: Close must show the exit question and leave the form undisposed and
            // visible.
            Ui.Answer(DialogResult.No);
            frm.Close();
            Assert.Equal(new[] { "确定要退出文件名精灵吗？" }, Ui.Messages);
            Assert.False(frm.IsDisposed);
            Assert.True(frm.Visible);

            // Answered Yes: the same single question is asserted, and this time the form must end
            // up disposed.
            Ui.Answer(DialogResult.Yes);
            frm.Close();
            Assert.Equal(new[] { "确定要退出文件名精灵吗？" }, Ui.Messages);
            Assert.True(frm.IsDisposed);
            // Calling Dispose on an already disposed Form does nothing further.
            frm.Dispose();
        }
    }
}
