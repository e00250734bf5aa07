/*
 * Opens the main form once and checks its startup layout: five menu titles with their item counts,
 * the toolbar item count, the string box inside its group box, three tabs, the picture box inside
 * its panel, and six status items with the initial status text.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DotMatrixTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithMenusToolbarInputTabsPreviewAndStatus()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                var menu = Ui.Get<MenuStrip>(form, "menuStrip");
                Assert.Equal(new[] { "文件(&F)", "取模(&M)", "设置(&S)", "工具(&T)", "帮助(&H)" },
                    menu.Items.Cast<ToolStripMenuItem>().Select(m => m.Text).ToArray());
                // Counts are matched by position, so 8 belongs to the first menu and 5 to the
                // last.
                Assert.Equal(new[] { 8, 4, 3, 2, 5 }, menu.Items.Cast<ToolStripMenuItem>().Select(m => m.DropDownItems.Count).ToArray());
                Assert.Equal(23, Ui.Get<ToolStrip>(form, "toolStrip").Items.Count);
                Assert.True(Ui.Get<GroupBox>(form, "groupBox1").Controls.Contains(Ui.Get<TextBox>(form, "textBox1")));
                Assert.Equal(3, Ui.Get<TabControl>(form, "tabControl1").TabPages.Count);
                Assert.Same(Ui.Get<Panel>(form, "MyPanel"), Ui.Get<PictureBox>(form, "MyPicBox").Parent);
                Assert.Equal(6, Ui.Get<StatusStrip>(form, "statusStrip").Items.Count);
                Assert.Equal("就绪", Ui.Status(form));
                form.Close();
            });
        }
    }
}
