using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace DotMatrixTool.Tests
{
    public class ExtractionTests
    {
        static MainForm OpenWith(string size = "16x16", int mode = 1)
        {
            var form = Ui.Open();
            Ui.Get<ComboBox>(form, "comboBoxcharWidthHeight").SelectedItem = size;
            Ui.Get<ComboBox>(form, "comboBoxDotMatrixParticleSize").SelectedItem = "2";
            Ui.Set(form, "makeModeWay", mode);
            MainForm.sharp = true;
            return form;
        }

        static string[] Lines(MainForm form, string box)
        {
            return Ui.Get<RichTextBox>(form, box).Text.Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>The C text's bytes, glyph by glyph, row by row.</summary>
        static int[][] Rows(MainForm form)
        {
            return Lines(form, "richTextBoxHexForCC").Where(l => l.StartsWith("0x"))
                .Select(l => l.TrimEnd(',').Split(',').Select(h => Convert.ToInt32(h, 16)).ToArray()).ToArray();
        }

        static MainForm Extract(string text, string control, string size = "16x16", int mode = 1)
        {
            var form = OpenWith(size, mode);
            Ui.Get<TextBox>(form, "textBox1").Text = text;
            Ui.Click(form, control);
            Ui.Idle(form);
            return form;
        }

        [Fact]
        public void StringExtractionFillsTheThreeTextsFromEachControl()
        {
            Ui.Run(() =>
            {
                foreach (string control in new[] { "buttonCreate", "toolStripButton1", "提取字符串字模ToolStripMenuItem" })
                {
                    var form = Extract("字A", control);
                    string[] bin = Lines(form, "richTextBoxBin"), cc = Lines(form, "richTextBoxHexForCC"), asm = Lines(form, "richTextBoxHexForASM");
                    Assert.Equal(new[] { "/* 字 */", "/* A */" }, bin.Where(l => l.StartsWith("/*")).ToArray());
                    Assert.Equal(new[] { "/* 字 */", "/* A */" }, cc.Where(l => l.StartsWith("/*")).ToArray());
                    Assert.Equal(new[] { "; 字", "; A" }, asm.Where(l => l.StartsWith(";")).ToArray());
                    Assert.Equal(32, bin.Count(l => Regex.IsMatch(l, "^0B[01]{8},0B[01]{8},$")));
                    Assert.Equal(32, cc.Count(l => Regex.IsMatch(l, "^0x[0-9A-F]{2},0x[0-9A-F]{2},$")));
                    Assert.Equal(32, asm.Count(l => Regex.IsMatch(l, "^DB 0[0-9A-F]{2}H,0[0-9A-F]{2}H$")));
                    Assert.Contains(Rows(form), r => r.Any(b => b != 0));
                    Assert.Equal("共 2 个字符（半角 1 个，全角 1 个）", Ui.Status(form));
                    Assert.Equal(100, Ui.Get<ToolStripProgressBar>(form, "toolStripProgressBar1").Value);
                    form.Close();
                }
            });
        }

        [Fact]
        public void TheThreeTextsHoldTheSameBytes()
        {
            Ui.Run(() =>
            {
                var form = Extract("字", "buttonCreate");
                string[] bin = Lines(form, "richTextBoxBin").Skip(1).ToArray(), cc = Lines(form, "richTextBoxHexForCC").Skip(1).ToArray();
                string[] asm = Lines(form, "richTextBoxHexForASM").Skip(1).ToArray();
                for (int r = 0; r < 16; r++)
                {
                    int[] hex = cc[r].TrimEnd(',').Split(',').Select(h => Convert.ToInt32(h, 16)).ToArray();
                    Assert.Equal(hex, bin[r].TrimEnd(',').Split(',').Select(b => Convert.ToInt32(b.Substring(2), 2)).ToArray());
                    Assert.Equal("DB " + string.Join(",", hex.Select(h => "0" + h.ToString("X2") + "H")), asm[r]);
                }
                form.Close();
            });
        }

        [Fact]
        public void InvertedStringComplementsEveryRowFromEachControl()
        {
            Ui.Run(() =>
            {
                var normal = Extract("字A", "buttonCreate");
                int[][] plain = Rows(normal);
                normal.Close();
                foreach (string control in new[] { "btnOppositeCreate", "toolStripButtonColorINV", "反色提取字符串字模ToolStripMenuItem" })
                {
                    var form = Extract("字A", control);
                    int[][] inverted = Rows(form);
                    Assert.Equal(32, inverted.Length);
                    for (int r = 0; r < 32; r++)
                        Assert.Equal(plain[r].Select(b => ~b & 0xFF).ToArray(), inverted[r]);
                    form.Close();
                }
            });
        }

        [Fact]
        public void InversionLightsOnlyTheRealColumnsAndControlCharactersAreSkipped()
        {
            Ui.Run(() =>
            {
                var form = Extract(" \r\n ", "btnOppositeCreate", "12x12");
                int[][] rows = Rows(form);
                Assert.Equal(24, rows.Length);
                Assert.All(rows, r => Assert.Equal(new[] { 0xFF, 0xF0 }, r));
                Assert.Equal("共 2 个字符（半角 2 个，全角 0 个）", Ui.Status(form));
                form.Close();
            });
        }

        static string WriteFile(string text)
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void FileExtractionCountsHalfAndFullWidthWithProgressFromEachControl()
        {
            Ui.Run(() =>
            {
                string path = WriteFile(string.Concat(Enumerable.Repeat("字A", 150)));
                foreach (string control in new[] { "buttonCreatePath", "toolStripButton2", "提取文件字模ToolStripMenuItem" })
                {
                    var form = OpenWith();
                    Ui.Get<TextBox>(form, "textBox2").Text = path;
                    Ui.Click(form, control);
                    Ui.Idle(form);
                    Assert.Equal("共 300 个字符（半角 150 个，全角 150 个）", Ui.Status(form));
                    Assert.Equal("100%", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel3").Text);
                    Assert.Equal(4800, Rows(form).Length);
                    form.Close();
                }
            });
        }

        [Fact]
        public void InvertedFileMatchesInvertedStringFromEachControl()
        {
            Ui.Run(() =>
            {
                var text = Extract("字A", "btnOppositeCreate");
                string expected = Ui.Get<RichTextBox>(text, "richTextBoxHexForCC").Text;
                text.Close();
                string path = WriteFile("字A");
                foreach (string control in new[] { "btnOppositeCreatePath", "toolStripButtonOppositeCreatePath", "反色提取文件字模ToolStripMenuItem" })
                {
                    var form = OpenWith();
                    Ui.Get<TextBox>(form, "textBox2").Text = path;
                    Ui.Click(form, control);
                    Ui.Idle(form);
                    Assert.Equal(expected, Ui.Get<RichTextBox>(form, "richTextBoxHexForCC").Text);
                    form.Close();
                }
            });
        }

        [Fact]
        public void SizeModeDotSizeAndShapeAreReadAtEachExtraction()
        {
            Ui.Run(() =>
            {
                var form = Extract("字", "buttonCreate");
                int[][] mode1 = Rows(form);
                Ui.Get<ComboBox>(form, "comboBoxcharWidthHeight").SelectedItem = "24x24";
                Ui.Click(form, "buttonCreate");
                Ui.Idle(form);
                Assert.Equal(24, Rows(form).Length);
                Assert.All(Rows(form), r => Assert.Equal(3, r.Length));
                Ui.Get<ComboBox>(form, "comboBoxcharWidthHeight").SelectedItem = "16x16";
                Ui.Set(form, "makeModeWay", 2);
                Ui.Get<ComboBox>(form, "comboBoxDotMatrixParticleSize").SelectedItem = "4";
                Ui.Click(form, "buttonCreate");
                Ui.Idle(form);
                int[][] mode2 = Rows(form);
                for (int r = 0; r < 16; r++)
                    Assert.Equal(mode1[r].Select(Reverse).ToArray(), mode2[r]);
                Assert.Equal(new Size(64, 64), Ui.Get<PictureBox>(form, "MyPicBox").Image.Size);
                form.Close();
            });
        }

        static int Reverse(int b)
        {
            int r = 0;
            for (int i = 0; i < 8; i++)
                if ((b & (1 << i)) != 0)
                    r |= 0x80 >> i;
            return r;
        }

        [Fact]
        public void PreviewWrapsAtThePanelAndScrollsOverItsOverflow()
        {
            Ui.Run(() =>
            {
                var form = OpenWith("64x64");
                Ui.Get<ComboBox>(form, "comboBoxDotMatrixParticleSize").SelectedItem = "8";
                Ui.Get<TextBox>(form, "textBox1").Text = "字字字字字字字字字字字字";
                Ui.Click(form, "buttonCreate");
                Ui.Idle(form);
                var panel = Ui.Get<Panel>(form, "MyPanel");
                var bmp = Ui.Get<PictureBox>(form, "MyPicBox").Image;
                var hbar = Ui.Get<HScrollBar>(form, "MyHSBar");
                var vbar = Ui.Get<VScrollBar>(form, "MyVSBar");
                Assert.True(bmp.Width <= panel.ClientSize.Width - vbar.Width);
                Assert.Equal(0, bmp.Width % 512);
                Assert.Equal(12 / (bmp.Width / 512) * 512, bmp.Height);
                int overflow = bmp.Height - (panel.ClientSize.Height - hbar.Height);
                Assert.Equal(overflow, vbar.Maximum - vbar.LargeChange + 1);
                Assert.False(hbar.Enabled);
                Ui.Call(form, "MyVSBar_Scroll", vbar, new ScrollEventArgs(ScrollEventType.EndScroll, overflow));
                Assert.Equal(-overflow, Ui.Get<PictureBox>(form, "MyPicBox").Top);
                form.Height += 100;
                Ui.Pump();
                Assert.Equal(overflow - 100, vbar.Maximum - vbar.LargeChange + 1);
                form.Close();
            });
        }

        [Fact]
        public void SettingsAreSavedOnClosingAndReadAtStart()
        {
            Ui.Run(() =>
            {
                var form = OpenWith("32x32", 5);
                Ui.Get<ComboBox>(form, "comboBoxDotMatrixParticleSize").SelectedItem = "3";
                form.Close();
                var again = Ui.Open();
                Assert.Equal(5, Ui.Get<int>(again, "makeModeWay"));
                Assert.Equal("32x32", Ui.Get<ComboBox>(again, "comboBoxcharWidthHeight").Text);
                Assert.Equal("3", Ui.Get<ComboBox>(again, "comboBoxDotMatrixParticleSize").Text);
                again.Close();
            });
        }

        [Fact]
        public void RefusalsWarnOrFailAndLeaveTheBoxes()
        {
            Ui.Run(() =>
            {
                var form = Extract("A", "buttonCreate");
                string before = Ui.Get<RichTextBox>(form, "richTextBoxBin").Text;
                Action<string, Color, string> refused = (control, colour, message) =>
                {
                    Ui.Click(form, control);
                    Ui.Idle(form);
                    Assert.Equal(message, Ui.Status(form));
                    Assert.Equal(colour, Ui.StatusColor(form));
                    Assert.Equal(before, Ui.Get<RichTextBox>(form, "richTextBoxBin").Text);
                };
                Ui.Get<TextBox>(form, "textBox1").Text = "";
                refused("buttonCreate", Color.Orange, "请先输入字符串");
                refused("buttonCreatePath", Color.Orange, "请先选择文件");
                Ui.Get<TextBox>(form, "textBox2").Text = "/nonexistent/file.txt";
                refused("btnOppositeCreatePath", Color.Red, "文件不存在：/nonexistent/file.txt");
                Ui.Get<TextBox>(form, "textBox1").Text = "B";
                MainForm.IsBackgroundWorkerBusy = true;
                Ui.Click(form, "buttonCreate");
                MainForm.IsBackgroundWorkerBusy = false;
                Assert.Equal("正在处理，请稍候", Ui.Status(form));
                Assert.Equal(before, Ui.Get<RichTextBox>(form, "richTextBoxBin").Text);
                form.Close();
            });
        }
    }
}
