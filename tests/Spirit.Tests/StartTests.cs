/*
 * Adds a temporary folder to the real main window through its menu handler, answering the folder
 * chooser by timer, then checks the listed rows, status, count label, column headers and icons.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Spirit.Tests
{
    public class StartTests
    {
        [Fact]
        public void AddFolder_ListsItsFilesWithIconsAndCount()
        {
            // The file in "sub" must not be listed, so only the four top-level files count.
            string dir = Ui.TempDir("a.txt", "b.jpg", "c", "d", "sub/c.txt");
            var frm = Ui.Main();
            Ui.Answer(Ui.Choose(dir));
            Ui.Click(frm, "AddFolder_Click");

            Assert.Equal(new[] { "a.txt", "b.jpg", "c", "d" }, Ui.Column(frm, "name").OrderBy(n => n));
            Assert.Equal(Ui.Column(frm, "name"), Ui.Column(frm, "filename"));
            Assert.All(Ui.Column(frm, "status"), s => Assert.Equal("", s));
            Assert.Empty(Ui.Messages);
            Assert.Equal("4 个文件", Ui.Get<ToolStripStatusLabel>(frm, "CountLab").Text);
            var list = Ui.Get<ListView>(frm, "lvFile");
            Assert.Equal(new[] { "原文件名", "新文件名", "状态" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            // one icon per extension, files without one share theirs
            var icons = Enumerable.Range(0, 4).Select(i => list.Items[i].ImageIndex).ToArray();
            // a.txt and b.jpg get their own icons, and the extensionless c and d share one, giving
            // three.
            Assert.Equal(new[] { 0, 1, 2 }, icons.Distinct().OrderBy(i => i));
            Assert.Equal(3, list.SmallImageList.Images.Count);
            frm.Dispose();
        }
    }
}
