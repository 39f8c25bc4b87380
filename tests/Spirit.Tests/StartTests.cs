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
            string dir = Ui.TempDir("a.txt", "b.jpg", "sub/c.txt");
            var frm = Ui.Main();
            Ui.Answer(Ui.Choose(dir));
            Ui.Click(frm, "hFolder_Click");

            Assert.Equal(new[] { "a.txt", "b.jpg" }, Ui.Column(frm, "name").OrderBy(n => n));
            Assert.Equal(Ui.Column(frm, "name"), Ui.Column(frm, "filename"));
            Assert.All(Ui.Column(frm, "status"), s => Assert.Equal("", s));
            Assert.Empty(Ui.Messages);
            Assert.Equal("2 个文件", Ui.Get<ToolStripStatusLabel>(frm, "CountLab").Text);
            var list = Ui.Get<ListView>(frm, "lvFile");
            Assert.Equal(new[] { "原文件名", "新文件名", "状态" }, list.Columns.Cast<ColumnHeader>().Select(c => c.Text));
            Assert.Equal(new[] { 0, 1 }, new[] { list.Items[0].ImageIndex, list.Items[1].ImageIndex }.OrderBy(i => i));
            Assert.Equal(2, list.SmallImageList.Images.Count);
            frm.Dispose();
        }
    }
}
