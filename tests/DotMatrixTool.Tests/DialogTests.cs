using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace DotMatrixTool.Tests
{
    public class DialogTests
    {
        static T Find<T>(Form dialog, Func<T, bool> match) where T : Control
        {
            return dialog.Controls.OfType<T>().First(match);
        }

        static void Ok(Form dialog)
        {
            Find<Button>(dialog, b => b.Text == "确定" || b.Text == "OK").PerformClick();
        }

        static string RowsOf(MainForm form, string text)
        {
            Ui.Get<ComboBox>(form, "comboBoxcharWidthHeight").SelectedItem = "16x16";
            Ui.Get<TextBox>(form, "textBox1").Text = text;
            Ui.Click(form, "buttonCreate");
            Ui.Idle(form);
            return Ui.Get<RichTextBox>(form, "richTextBoxHexForCC").Text;
        }

        [Fact]
        public void FontChosenInTheDialogDrawsTheNextExtractionAndIsKept()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                Ui.Set(form, "GlobalFont", new Font("宋体", 12));
                string regular = RowsOf(form, "A");
                foreach (string control in new[] { "buttonFontSetting", "toolStripButtonFont", "toolStripMenuItemFont" })
                {
                    Ui.Set(form, "GlobalFont", new Font("宋体", 12));
                    Ui.Answer(d => { var styles = d.Controls.OfType<ListBox>().First(l => l.Items.Contains("Regular")); styles.SelectedItem = "Bold"; Ok(d); }, form);
                    Ui.Click(form, control);
                    Assert.True(Ui.Get<Font>(form, "GlobalFont").Bold);
                    Assert.Contains("AR PL UMing CN", Ui.Get<Label>(form, "label6").Text);
                    Assert.NotEqual(regular, RowsOf(form, "A"));
                }
                form.Close();
                var again = Ui.Open();
                Assert.True(Ui.Get<Font>(again, "GlobalFont").Bold);
                Ui.Set(again, "GlobalFont", new Font("宋体", 12));
                again.Close();
            });
        }

        [Fact]
        public void ModeChosenInTheDialogReshapesTheBytesAndIsKept()
        {
            Ui.Run(() =>
            {
                foreach (string control in new[] { "toolStripButtonMakeModeWay", "toolStripMenuItemMakeModeWay" })
                {
                    var form = Ui.Open();
                    Ui.Set(form, "makeModeWay", 1);
                    string mode1 = RowsOf(form, "A");
                    Ui.Answer(d => { Find<ListBox>(d, l => true).SelectedIndex = 1; Ok(d); }, form);
                    Ui.Click(form, control);
                    Assert.Equal(2, Ui.Get<int>(form, "makeModeWay"));
                    Assert.StartsWith("取模方式：2", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel2").Text);
                    Assert.NotEqual(mode1, RowsOf(form, "A"));
                    form.Close();
                    var again = Ui.Open();
                    Assert.Equal(2, Ui.Get<int>(again, "makeModeWay"));
                    again.Close();
                }
            });
        }

        [Fact]
        public void ModeDialogListsSixteenDistinctModes()
        {
            Ui.Run(() =>
            {
                var dialog = new MakeModeWayForm(null, 16);
                var list = Find<ListBox>(dialog, l => true);
                Assert.Equal(16, list.Items.Cast<string>().Distinct().Count());
                Assert.Equal(15, list.SelectedIndex);
                dialog.Dispose();
            });
        }

        [Fact]
        public void RoundShapeChosenInTheDialogDrawsRoundDots()
        {
            Ui.Run(() =>
            {
                foreach (string control in new[] { "toolStripButtonEffectPreviewShapeSetup", "toolStripMenuItemEffectPreviewShapeSetup" })
                {
                    var form = Ui.Open();
                    MainForm.sharp = true;
                    Ui.Get<ComboBox>(form, "comboBoxDotMatrixParticleSize").SelectedItem = "8";
                    Ui.Answer(d => { Find<RadioButton>(d, r => r.Text == "圆形").Checked = true; Ok(d); }, form);
                    Ui.Click(form, control);
                    Assert.False(MainForm.sharp);
                    RowsOf(form, "字");
                    var bmp = (Bitmap)Ui.Get<PictureBox>(form, "MyPicBox").Image;
                    var lit = Enumerable.Range(0, 16 * 16).First(i => bmp.GetPixel(i % 16 * 8 + 4, i / 16 * 8 + 4).ToArgb() == Color.Red.ToArgb());
                    Assert.Equal(Color.Black.ToArgb(), bmp.GetPixel(lit % 16 * 8, lit / 16 * 8).ToArgb());
                    MainForm.sharp = true;
                    form.Close();
                }
            });
        }

        [Fact]
        public void RegisterDialogRefusesEmptyAndWrongCodesAndStaysUnregistered()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                foreach (string control in new[] { "ToolStripMenuItemRegister", "toolStripStatusLabel5" })
                {
                    string machine = null, empty = null, wrong = null;
                    Ui.Answer(d =>
                    {
                        machine = Find<TextBox>(d, t => t.ReadOnly).Text;
                        var code = Find<TextBox>(d, t => !t.ReadOnly);
                        var register = Find<Button>(d, b => b.Text == "注册");
                        Func<string> message = () => Find<Label>(d, l => l.ForeColor == Color.Red).Text;
                        register.PerformClick();
                        empty = message();
                        code.Text = "WRONG-CODE";
                        register.PerformClick();
                        wrong = message();
                    }, form);
                    Ui.Click(form, control);
                    Assert.Equal(Computer.GetLocalMacNumber(), machine);
                    Assert.Equal("请输入注册码", empty);
                    Assert.Equal("注册码错误", wrong);
                    Assert.Equal("未注册（点击注册）", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel5").Text);
                    Assert.False(form.RefreshAuthorizedStated());
                }
                form.Close();
            });
        }

        [Fact]
        public void AKeptCodeThatIsNotTheMachinesIsNotRegistered()
        {
            Ui.Run(() =>
            {
                RegistryKeyControl.WTRegedit("RegisteredCode", Computer.GetLocalMacNumber());
                var form = Ui.Open();
                Assert.False(form.IsFairUse);
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "ToolStripMenuItemRegister").Enabled);
                var label = Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel5");
                Color before = label.ForeColor;
                Ui.Call(form, "timer2_Tick", form, EventArgs.Empty);
                Assert.NotEqual(before, label.ForeColor);
                RegistryKeyControl.WTRegedit("RegisteredCode", "");
                form.Close();
            });
        }

        [Fact]
        public void AboutShowsItsDialogFromEachControl()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                foreach (string control in new[] { "ToolStripMenuItemAbout", "toolStripButtonAbout" })
                {
                    string shown = null;
                    Ui.Answer(d => shown = d.GetType().Name + " " + d.Text, form);
                    Ui.Click(form, control);
                    Assert.Equal("AboutForm 关于", shown);
                }
                form.Close();
            });
        }

        [Fact]
        public void HelpShowsTheStepsFromEachControl()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                foreach (string control in new[] { "ToolStripMenuItemHelp", "toolStripButtonHelp" })
                {
                    string title = null;
                    Ui.Answer(d => title = d.Text, form);
                    Ui.Click(form, control);
                    Assert.Equal("帮助", title);
                }
                form.Close();
            });
        }

        [Fact]
        public void WebsiteAndForumReachTheBrowserWithTheirAddresses()
        {
            Ui.Run(() =>
            {
                string log = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".log");
                Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
                var form = Ui.Open();
                // Each browser runs on its own, so the next is started only once the last has written its address.
                int opened = 0;
                Action<Action> open = click => { click(); opened++; Ui.WaitFor(() => File.Exists(log) && File.ReadAllLines(log).Length == opened); };
                open(() => Ui.Click(form, "toolStripMenuItemOfficialWebsite"));
                open(() => Ui.Click(form, "toolStripButtonWebsite"));
                open(() => Ui.Call(form, "linkLabel1_LinkClicked", form, null));
                open(() => Ui.Click(form, "toolStripStatusLabel4"));
                open(() => Ui.Click(form, "toolStripMenuItemForum"));
                open(() => Ui.Click(form, "toolStripButtonForum"));
                Assert.Equal(new[] { "http://localhost/", "http://localhost/", "http://localhost/", "http://localhost/", "http://localhost/forum/", "http://localhost/forum/" },
                    File.ReadAllLines(log));
                form.Close();
            });
        }

        [Fact]
        public void CalculatorAndNotepadOpenTheirPrograms()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                foreach (var pair in new[] { new[] { "ToolStripMenuItemOpenCalc", "xcalc" }, new[] { "ToolStripMenuItemOpenNotepad", "xedit" } })
                {
                    Ui.Click(form, pair[0]);
                    Ui.WaitFor(() => Directory.GetDirectories("/proc").Any(d => File.Exists(d + "/comm") && File.ReadAllText(d + "/comm").Trim() == pair[1]), 10);
                    Process.Start("pkill", "-x " + pair[1]).WaitForExit();
                    Assert.NotEqual(Color.Red, Ui.StatusColor(form));
                }
                form.Close();
            });
        }

        [Fact]
        public void Timer1ScrollsTheStatusTextAndWrapsIt()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                var label = Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel4");
                Ui.Set(form, "paintX", 10);
                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
                Assert.Equal(8, Ui.Get<int>(form, "paintX"));
                Ui.Set(form, "paintX", -10000);
                Ui.Call(form, "timer1_Tick", form, EventArgs.Empty);
                Assert.Equal(label.Width, Ui.Get<int>(form, "paintX"));
                form.Close();
            });
        }

        [Fact]
        public void ExitClosesTheWindowButNotWhileAWorkerRuns()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                MainForm.IsBackgroundWorkerBusy = true;
                Ui.Click(form, "ToolStripMenuItemExit");
                Assert.True(form.Visible);
                Assert.Equal("正在处理，请稍候再退出", Ui.Status(form));
                MainForm.IsBackgroundWorkerBusy = false;
                Ui.Click(form, "ToolStripMenuItemExit");
                Assert.True(form.IsDisposed);
            });
        }
    }
}
