/*
 * Drives the main form's file commands end to end on the shared UI thread. Most tests first fill
 * the string box and extract it through Extracted. They then click each toolbar button, menu item
 * or form button tied to one command and compare the written file with the form's result boxes.
 * Export answers the dialog that a click opens with a fresh temporary path and file type, waits
 * for MainForm.IsBackgroundWorkerBusy to clear, and checks that the status names that path. Other
 * tests pass C exports through gcc, count assembler DB lines, step the progress timer, and cover
 * refusals for an empty result, a busy worker and an unwritable path.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace DotMatrixTool.Tests
{
    public class FileJobTests
    {
        /// <summary>
        /// A new GUID per call keeps every path distinct, so a check inside a loop never reads a
        /// file written for an earlier control.
        /// </summary>
        static string TempPath(string extension)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + extension);
        }

        /// <summary>
        /// Returns a form whose three result boxes hold the output for two characters at 16x16; the
        /// export tests compare their files against these boxes.
        /// </summary>
        static MainForm Extracted()
        {
            var form = Ui.Open();
            Ui.Get<ComboBox>(form, "comboBoxcharWidthHeight").SelectedItem = "16x16";
            // Writes the private field makeModeWay directly, before the create click.
            Ui.Set(form, "makeModeWay", 1);
            Ui.Get<TextBox>(form, "textBox1").Text = "字A";
            Ui.Click(form, "buttonCreate");
            // The boxes are read only once Idle sees the busy flag clear.
            Ui.Idle(form);
            return form;
        }

        /// <summary>Clicks a control whose save dialog is answered with a new path of the type.</summary>
        static string Export(MainForm form, string control, string extension, int typeIndex = 0)
        {
            string path = TempPath(extension);
            // The answer is queued before the click because the click blocks until the dialog
            // closes. Answer's timer fires inside the dialog's own message loop and fills it.
            Ui.Answer(Dialogs.File(path, typeIndex), form);
            Ui.Click(form, control);
            Ui.Idle(form);
            // Requiring the status to name this exact path ties the check to this export, so a
            // message left by an earlier control cannot pass.
            Assert.Equal("已导出 " + path, Ui.Status(form));
            return path;
        }

        static void Compiles(string path)
        {
            // -fsyntax-only makes gcc parse and check the file as C without producing output.
            // Stderr is read to the end before WaitForExit, so a full pipe cannot stall the
            // process.
            var gcc = Process.Start(new ProcessStartInfo("gcc", "-fsyntax-only -x c \"" + path + "\"") { UseShellExecute = false, RedirectStandardError = true });
            string errors = gcc.StandardError.ReadToEnd();
            gcc.WaitForExit();
            // gcc's collected errors become the assertion message when it exits nonzero.
            Assert.True(gcc.ExitCode == 0, errors);
        }

        static string Bytes(string text)
        {
            // Keeps only tokens such as 0x3F or 0B0101, joined by commas. For example, "{ 0x00,
            // 0xFF };" gives "0x00,0xFF", so two texts match when they hold the same literals in
            // the same order, whatever their layout.
            return string.Join(",", Regex.Matches(text, "0[xB][0-9A-F]+").Cast<Match>().Select(m => m.Value));
        }

        [Fact]
        public void BrowsePutsTheChosenPathIntoTheFileBox()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                string path = TempPath(".txt");
                // The file is created first so the path exists when the dialog accepts it.
                File.WriteAllText(path, "A");
                Ui.Answer(Dialogs.File(path), form);
                Ui.Click(form, "btnBrowseFilePath");
                Assert.Equal(path, Ui.Get<TextBox>(form, "textBox2").Text);
                form.Close();
            });
        }

        [Fact]
        public void ImportReadsTheFileIntoTheStringBoxFromEachControl()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                string path = TempPath(".txt");
                File.WriteAllText(path, "字模ABC");
                // All three controls must import the same way.
                foreach (string control in new[] { "btnImportingToStringTextBox", "toolStripButtonImportingToStringTextBox", "toolStripMenuItemImportingToStringTextBox" })
                {
                    // The box is emptied before each click so that a pass cannot come from the
                    // previous control's import.
                    Ui.Get<TextBox>(form, "textBox1").Text = "";
                    Ui.Answer(Dialogs.File(path), form);
                    Ui.Click(form, control);
                    Assert.Equal("字模ABC", Ui.Get<TextBox>(form, "textBox1").Text);
                }
                form.Close();
            });
        }

        [Fact]
        public void SaveWritesTheThreeTextsInOrderFromEachControl()
        {
            Ui.Run(() =>
            {
                var form = Extracted();
                // The expected file is each box with carriage returns removed and trailing
                // whitespace trimmed, joined by one blank line, plus a final newline. The file is
                // stripped of carriage returns too, so CRLF and LF both pass.
                string expected = string.Join("\n\n", new[] { "richTextBoxBin", "richTextBoxHexForCC", "richTextBoxHexForASM" }
                    .Select(b => Ui.Get<RichTextBox>(form, b).Text.Replace("\r", "").TrimEnd())) + "\n";
                foreach (string control in new[] { "toolStripButtonSaveMatrixForCharOrString", "toolStripMenuItemSaveMatrixForCharOrString" })
                {
                    string path = Export(form, control, ".txt");
                    Assert.Equal(expected, File.ReadAllText(path).Replace("\r", ""));
                    // Each save must also leave toolStripStatusLabel3 at 100%.
                    Assert.Equal("100%", Ui.Get<ToolStripStatusLabel>(form, "toolStripStatusLabel3").Text);
                }
                form.Close();
            });
        }

        [Fact]
        public void BinaryAndHexExportsWriteCompilableArraysOfTheBoxBytes()
        {
            Ui.Run(() =>
            {
                var form = Extracted();
                // Each entry pairs a control with a save type index and the box whose bytes it
                // must write. The two form buttons appear twice, with index 0 for .h and 1 for .c,
                // because the test picks the file type in their dialog.
                var exports = new[] {
                    new { Control = "toolStripButtonExportBinMatrixToHeaderFile", Ext = ".h", Type = 0, Box = "richTextBoxBin" },
                    new { Control = "toolStripMenuItemExportBinMatrixToHeaderFile", Ext = ".h", Type = 0, Box = "richTextBoxBin" },
                    new { Control = "toolStripButtonExportBinMatrixToCFile", Ext = ".c", Type = 0, Box = "richTextBoxBin" },
                    new { Control = "toolStripMenuItemExportBinMatrixToCFile", Ext = ".c", Type = 0, Box = "richTextBoxBin" },
                    new { Control = "btnExportBinMatrix", Ext = ".h", Type = 0, Box = "richTextBoxBin" },
                    new { Control = "btnExportBinMatrix", Ext = ".c", Type = 1, Box = "richTextBoxBin" },
                    new { Control = "toolStripButtonExportHexMatrixToHeaderFile", Ext = ".h", Type = 0, Box = "richTextBoxHexForCC" },
                    new { Control = "toolStripMenuItemExportHexMatrixToHeaderFile", Ext = ".h", Type = 0, Box = "richTextBoxHexForCC" },
                    new { Control = "toolStripButtonExportHexMatrixToCFile", Ext = ".c", Type = 0, Box = "richTextBoxHexForCC" },
                    new { Control = "toolStripMenuItemExportHexMatrixToCFile", Ext = ".c", Type = 0, Box = "richTextBoxHexForCC" },
                    new { Control = "btnExportHexMatrixForCC", Ext = ".h", Type = 0, Box = "richTextBoxHexForCC" },
                    new { Control = "btnExportHexMatrixForCC", Ext = ".c", Type = 1, Box = "richTextBoxHexForCC" },
                };
                foreach (var e in exports)
                {
                    string path = Export(form, e.Control, e.Ext, e.Type);
                    string[] lines = File.ReadAllLines(path);
                    // Every export must start with the same declaration line and opening brace and
                    // end with the closing brace, whichever box it comes from.
                    Assert.Equal(new[] { "const unsigned char DotMatrix[] =", "{" }, lines.Take(2).ToArray());
                    Assert.Equal("};", lines.Last());
                    // Only the byte literals are compared, since the file wraps the box's values
                    // in C syntax.
                    Assert.Equal(Bytes(Ui.Get<RichTextBox>(form, e.Box).Text), Bytes(File.ReadAllText(path)));
                    Compiles(path);
                }
                form.Close();
            });
        }

        [Fact]
        public void AssemblerExportWritesTheDbLinesFromEachControl()
        {
            Ui.Run(() =>
            {
                var form = Extracted();
                string expected = Ui.Get<RichTextBox>(form, "richTextBoxHexForASM").Text.Replace("\r", "").TrimEnd() + "\n";
                foreach (string control in new[] { "toolStripButtonExportHexForASM", "toolStripMenuItemExportHexForASM", "btnExportHexForASM" })
                {
                    string path = Export(form, control, ".asm");
                    Assert.Equal(expected, File.ReadAllText(path).Replace("\r", ""));
                    // The count of 32 DB lines follows from what Extracted produces.
                    Assert.Equal(32, File.ReadAllLines(path).Count(l => l.StartsWith("DB ")));
                }
                form.Close();
            });
        }

        [Fact]
        public void ClearButtonsEmptyTheirBoxes()
        {
            Ui.Run(() =>
            {
                var form = Extracted();
                // Each pair names a clear button and the box it must empty. Extracted has filled
                // all three boxes, so an empty text shows that the click did the clearing.
                foreach (var pair in new[] { new[] { "buttonClearBinMatrix", "richTextBoxBin" }, new[] { "btnClearHexForCC", "richTextBoxHexForCC" }, new[] { "btnClearHexForASM", "richTextBoxHexForASM" } })
                {
                    Ui.Click(form, pair[0]);
                    Assert.Equal("", Ui.Get<RichTextBox>(form, pair[1]).Text);
                }
                form.Close();
            });
        }

        [Fact]
        public void Timer3StepsTheProgressWhileAnExportRuns()
        {
            Ui.Run(() =>
            {
                var form = Extracted();
                var timer3 = Ui.Get<Timer>(form, "timer3");
                var bar = Ui.Get<ToolStripProgressBar>(form, "toolStripProgressBar1");
                // Calls StartExport by reflection with backgroundWorker7, a temporary .asm path
                // and the assembler box, which skips the dialog; timer3 must be running as soon as
                // it returns.
                Ui.Call(form, "StartExport", Ui.Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker7"), TempPath(".asm"), Ui.Get<RichTextBox>(form, "richTextBoxHexForASM"));
                Assert.True(timer3.Enabled);
                // Calling the tick handler once by hand, instead of waiting for the timer, makes
                // the step exact: one tick after a fresh start leaves the bar at 10.
                Ui.Call(form, "timer3_Tick", timer3, EventArgs.Empty);
                Assert.Equal(10, bar.Value);
                Ui.Idle(form);
                // Once the worker finishes, the timer must be off so the bar stops stepping.
                Assert.False(timer3.Enabled);
                form.Close();
            });
        }

        [Fact]
        public void ExportRefusesAnEmptyBoxAWorkerThatRunsAndAnUnwritablePath()
        {
            Ui.Run(() =>
            {
                var form = Ui.Open();
                // No answer is queued here, so the export and the save must refuse with the orange
                // status rather than show a dialog.
                Ui.Click(form, "toolStripButtonExportHexMatrixToHeaderFile");
                Assert.Equal("请先提取字模", Ui.Status(form));
                Assert.Equal(Color.Orange, Ui.StatusColor(form));
                Ui.Click(form, "toolStripButtonSaveMatrixForCharOrString");
                Assert.Equal("请先提取字模", Ui.Status(form));
                form.Close();

                form = Extracted();
                // The static flag is set by hand to act as a running worker and is cleared right
                // after the click, so Idle does not wait on it.
                MainForm.IsBackgroundWorkerBusy = true;
                Ui.Click(form, "btnExportHexForASM");
                MainForm.IsBackgroundWorkerBusy = false;
                Assert.Equal("正在处理，请稍候", Ui.Status(form));
                // A path under a missing directory makes the write fail. The status must start
                // with the failure text in red, and no file may be left behind.
                Ui.Call(form, "StartExport", Ui.Get<System.ComponentModel.BackgroundWorker>(form, "backgroundWorker5"), "/nonexistent/dir/a.h", Ui.Get<RichTextBox>(form, "richTextBoxHexForCC"));
                Ui.Idle(form);
                Assert.StartsWith("导出失败：", Ui.Status(form));
                Assert.Equal(Color.Red, Ui.StatusColor(form));
                Assert.False(File.Exists("/nonexistent/dir/a.h"));
                form.Close();
            });
        }
    }
}
