/*
 * Declares the tool's main window: its controls, the rendering and output state that its handlers
 * share, and process-wide static fields that a static constructor sets once before any instance
 * exists. Handlers take the usual sender and event-argument pairs for controls, three UI timers
 * and eight BackgroundWorker components. Static fields such as BmpWidth, BmpHeight and
 * IsBackgroundWorkerBusy are shared by every MainForm instance and by any other class, while the
 * font, bitmap, content and mode fields belong to one window. A table of colours is indexed by the
 * LogMsgType values, and a table of hex digit strings sits beside a string field for hex-to-binary
 * work.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using System.ComponentModel.Design;
using System.Management;
using App.Encoding;
using System.Configuration;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Globalization;
using System.IO;
using System.Text;

namespace DotMatrixTool
{
    public class MainForm : Form
    {
        /// <summary>
        /// Indexed by casting a LogMsgType to int: Incoming (0) gives Black, Outgoing (1) Blue,
        /// Normal (2) Green, Warning (3) Orange and Error (4) Red. The array has six entries but
        /// the enum only five members, so Purple is reached only by the raw index 5, and any index
        /// above 5 throws IndexOutOfRangeException.
        /// </summary>
        private Color[] LogMsgTypeColor = { 
            Color.Black, 
            Color.Blue, 
            Color.Green, 
            Color.Orange, 
            Color.Red 
            , Color.Purple};

        /// <summary>
        /// Private, so only this form can hold or replace the reference to this settings window.
        /// </summary>
        private EffectPreviewShapeSetForm effectpreviewshapeset;

        /// <summary>
        /// Public instance field, so any code holding this MainForm can read or replace the
        /// registration window reference, and it stays null until something assigns it.
        /// </summary>
        public RegisteredForm registeredForm;

        /// <summary>
        /// Public like registeredForm, and null until assigned, so callers must check it before
        /// use.
        /// </summary>
        public MakeModeWayForm makeModeWayForm;
        public AboutForm aboutForm;
        /// <summary>
        /// Static, and filled only in the static constructor, so the name is readable from any
        /// class as soon as the MainForm type is first touched, even before a window exists.
        /// </summary>
        public static string ThisSoftName;
        public static string ThisSoftVersion;

        /// <summary>
        /// Declared without a size or initializer, so it is null until some code assigns an array.
        /// Any indexing before that throws NullReferenceException.
        /// </summary>
        private System.Drawing.Color[] color;
        /// <summary>
        /// Starts at 0, the int default, until a value is stored.
        /// </summary>
        private int makeModeWay;

        /// <summary>
        /// Instance state, so two MainForm windows would each keep their own font and bitmap.
        /// </summary>
        private System.Drawing.Font GlobalFont;
        private System.Drawing.Bitmap GlobalBmp; //定义全局位图
        /// <summary>
        /// Static, so one value is shared by all windows. The static constructor sets it to true,
        /// which differs from the bool default of false.
        /// </summary>
        public static bool sharp;
        /// <summary>
        /// The counters and bitmap sizes below are static ints that the static constructor zeroes.
        /// That constructor runs once per AppDomain, so opening a second MainForm does not reset
        /// them.
        /// </summary>
        public static int SBCCount;
        public static int DBCCount;
        public static int BmpWidth;
        public static int BmpHeight;

        /// <summary>
        /// Per-window content text and size, both null or 0 until assigned.
        /// </summary>
        private string ContentStr;
        private int ContentSize;
        /// <summary>
        /// Starts at 2, unlike the other numeric instance fields, which start at their default of
        /// 0.
        /// </summary>
        private int DotMatrixParticleSize = 2;

        /// <summary>
        /// Public and static, so every window and any other class read and write the same flag. It
        /// is a plain bool with no volatile modifier or lock in the shown code.
        /// </summary>
        public static bool IsBackgroundWorkerBusy = false;
        public bool IsFairUse = false;


        //16进制转换为2进制，需要用到
        private String StrBin;
        //十六进制数组，需要用到
        private String[] StrHex = {"0", "1", "2", "3", "4", "5", "6", "7", "8", "9",
                       "A", "B", "C", "D", "E", "F"};

        /// <summary>
        /// Per-window integer that starts at 0, initialized explicitly to the same value the
        /// default would give.
        /// </summary>
        private int paintX = 0;

        /// <summary>
        /// Container field of the usual Windows Forms kind. Components added to it can be disposed
        /// together through it.
        /// </summary>
        private IContainer components;
        private MenuStrip menuStrip;
        private StatusStrip statusStrip;
        private ToolStrip toolStrip;
        private RichTextBox richTextBoxBin;
        private Button buttonCreate;
        private TextBox textBox1;
        private ToolStripMenuItem 文件FToolStripMenuItem;
        private ToolStripButton toolStripButtonImportingToStringTextBox;
        private ToolStripButton toolStripButtonExportBinMatrixToHeaderFile;
        private ToolStripButton toolStripButtonExportBinMatrixToCFile;
        private ToolStripButton toolStripButtonExportHexMatrixToHeaderFile;
        private ToolStripButton toolStripButtonExportHexMatrixToCFile;
        private ToolStripMenuItem ToolStripMenuItemExit;
        private ToolStripMenuItem HelpToolStripMenuItem;
        private ToolStripMenuItem ToolStripMenuItemHelp;
        private ComboBox comboBoxcharWidthHeight;
        private Label label2;
        private Label label1;
        private TabControl tabControl1;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private RichTextBox richTextBoxHexForCC;
        private ComboBox comboBoxDotMatrixParticleSize;
        private Label label4;
        private ToolStripMenuItem toolStripMenuItemOfficialWebsite;
        private ToolStripMenuItem toolStripMenuItemForum;
        private ToolStripMenuItem ToolStripMenuItemRegister;
        private ToolStripMenuItem ToolStripMenuItemAbout;
        private ToolStripMenuItem SetupToolStripMenuItem;
        private Button btnExportHexMatrixForCC;
        private Button btnExportBinMatrix;
        private Button buttonClearBinMatrix;
        private Button btnClearHexForCC;
        private ToolStripButton toolStripButtonSaveMatrixForCharOrString;
        private ToolStripButton toolStripButtonEffectPreviewShapeSetup;
        private ToolStripButton toolStripButtonMakeModeWay;
        private ToolStripButton toolStripButtonFont;
        private ToolStripButton toolStripButtonWebsite;
        private ToolStripButton toolStripButtonForum;
        private ToolStripButton toolStripButtonHelp;
        private ToolStripButton toolStripButtonAbout;
        private TextBox textBox2;
        private Button btnBrowseFilePath;
        private Button buttonCreatePath;
        private Label label5;
        private Label label6;
        private Button btnImportingToStringTextBox;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private Button buttonFontSetting;
        private ToolStripMenuItem toolStripMenuItemImportingToStringTextBox;
        private ToolStripMenuItem toolStripMenuItemSaveMatrixForCharOrString;
        private ToolStripMenuItem toolStripMenuItemExportBinMatrixToHeaderFile;
        private ToolStripMenuItem toolStripMenuItemExportBinMatrixToCFile;
        private ToolStripMenuItem toolStripMenuItemExportHexMatrixToHeaderFile;
        private ToolStripMenuItem toolStripMenuItemExportHexMatrixToCFile;
        private ToolStripMenuItem toolStripMenuItemEffectPreviewShapeSetup;
        private ToolStripMenuItem toolStripMenuItemMakeModeWay;
        private ToolStripMenuItem toolStripMenuItemFont;
        private ToolStripButton toolStripButtonColorINV;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private GroupBox groupBox1;
        private Button btnOppositeCreate;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem ToolStripMenuItemOpenCalc;
        private ToolStripMenuItem ToolStripMenuItemOpenNotepad;
        /// <summary>
        /// Picture box, panel and a pair of scroll bars. The scroll handlers below receive
        /// ScrollEventArgs, whose NewValue carries the bar position after the move.
        /// </summary>
        private PictureBox MyPicBox;
        private Panel MyPanel;
        private HScrollBar MyHSBar;
        private VScrollBar MyVSBar;
        /// <summary>
        /// A BackgroundWorker raises DoWork on a thread-pool thread. ProgressChanged and
        /// RunWorkerCompleted are raised on the thread that called RunWorkerAsync, which is the UI
        /// thread when a form handler starts the work, so control updates belong in those two
        /// handlers rather than in DoWork.
        /// </summary>
        private BackgroundWorker backgroundWorkerSaveTxt;
        private ToolStripProgressBar toolStripProgressBar1;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private BackgroundWorker backgroundWorker1;
        private Button btnOppositeCreatePath;
        private TabPage tabPage3;
        private RichTextBox richTextBoxHexForASM;
        private Button btnExportHexForASM;
        private Button btnClearHexForASM;
        private ToolStripButton toolStripButtonOppositeCreatePath;
        private ToolStripButton toolStripButton1;
        private ToolStripButton toolStripButton2;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem 提取字符串字模ToolStripMenuItem;
        private ToolStripMenuItem 提取文件字模ToolStripMenuItem;
        private ToolStripMenuItem 反色提取字符串字模ToolStripMenuItem;
        private ToolStripMenuItem 反色提取文件字模ToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItemExportHexForASM;
        private ToolStripButton toolStripButtonExportHexForASM;
        /// <summary>
        /// Written with the full System.Windows.Forms name. This timer raises Tick on the UI thread
        /// through the message loop, so its handler may touch controls directly, but a long Tick
        /// handler blocks the window.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Workers 2 to 7 declare only DoWork and RunWorkerCompleted handlers below. Unlike
        /// backgroundWorkerSaveTxt and backgroundWorker1, they have no ProgressChanged handler
        /// here.
        /// </summary>
        private BackgroundWorker backgroundWorker2;
        private ToolStripStatusLabel toolStripStatusLabel5;
        private BackgroundWorker backgroundWorker3;
        private BackgroundWorker backgroundWorker4;
        private BackgroundWorker backgroundWorker5;
        private BackgroundWorker backgroundWorker6;
        private BackgroundWorker backgroundWorker7;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Timer timer3;
        private LinkLabel linkLabel1;

        /// <summary>
        /// Explicit values 0 to 4 keep each member equal to its index in LogMsgTypeColor, so
        /// reordering or renumbering members changes which colour each type maps to.
        /// </summary>
        public enum LogMsgType : int
        {
            Incoming = 0,
            Outgoing = 1,
            Normal = 2,
            Warning = 3,
            Error = 4,
        }

        /// <summary>
        /// The runtime runs this once per AppDomain, before the first MainForm is built or any
        /// static member is touched. ResourceDecryptor.ffNKPLLQi is called first, then
        /// ResourceDecryptor.HuiZn55GM is called twice, with 1612 and 1616 as given, to fill
        /// ThisSoftName and ThisSoftVersion. If any of these calls throws, the type fails to
        /// initialize and every later use of MainForm throws TypeInitializationException.
        /// </summary>
        static MainForm()
        {
            ResourceDecryptor.ffNKPLLQi();
            ThisSoftName = ResourceDecryptor.HuiZn55GM(1612);
            ThisSoftVersion = ResourceDecryptor.HuiZn55GM(1616);
            // Only sharp gets a non-default value here. The zeroes restate the int defaults, and
            // they are written once per AppDomain and never again for later windows.
            sharp = true;
            SBCCount = 0;
            DBCCount = 0;
            BmpWidth = 0;
            BmpHeight = 0;
        }

        /// <summary>
        /// NoInlining stops the JIT from folding a method into its callers. Each marked method
        /// therefore keeps its own frame, so it shows up by name in stack traces and can be found
        /// through reflection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MainForm() {
            InitializeComponent();
        }

        #region
        /// <summary>
        /// Static and private, so it touches no instance state and is callable only from inside
        /// MainForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddSecurityControll2File(string fileName) {
        }

        /// <summary>
        /// 添加对目录文件夹的权限访问
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddSecurityControll2Folder(string folderPath) {
        }

        /// <summary>
        /// A Form raises Load once, before the window is first shown, so one-time setup placed here
        /// runs after the constructor but before the user sees the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Load(object sender, EventArgs e) {
            ReadSetttings();
            color = new Color[] { Color.Black, Color.Red };
            RefreshAuthorizedStated();
            timer1.Start();
            timer2.Start();
            ShowMessage(LogMsgType.Normal, "就绪");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer3_Tick(object sender, EventArgs e) {
            toolStripProgressBar1.Value = (toolStripProgressBar1.Value + 10) % (toolStripProgressBar1.Maximum + 10);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveSettings() {
            try
            {
                RegistryKeyControl.WTRegeditA("MakeModeWay", makeModeWay.ToString());
                RegistryKeyControl.WTRegeditA("Sharp", sharp.ToString());
                RegistryKeyControl.WTRegeditA("FontName", GlobalFont.Name);
                RegistryKeyControl.WTRegeditA("FontSize", GlobalFont.SizeInPoints.ToString(CultureInfo.InvariantCulture));
                RegistryKeyControl.WTRegeditA("FontStyle", ((int)GlobalFont.Style).ToString());
                RegistryKeyControl.WTRegeditA("CharWidthHeight", comboBoxcharWidthHeight.Text);
                RegistryKeyControl.WTRegeditA("DotMatrixParticleSize", comboBoxDotMatrixParticleSize.Text);
            }
            catch (Exception ex)
            {
                ShowMessage(LogMsgType.Error, "保存设置失败：" + ex.Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadSetttings() {
            string mode = RegistryKeyControl.GetRegistDataA("MakeModeWay");
            makeModeWay = mode == "" ? 1 : Convert.ToInt32(mode);
            string shape = RegistryKeyControl.GetRegistDataA("Sharp");
            sharp = shape == "" ? true : Convert.ToBoolean(shape);
            string fontName = RegistryKeyControl.GetRegistDataA("FontName");
            if (fontName == "")
                GlobalFont = new Font("宋体", 12);
            else
                GlobalFont = new Font(fontName, Convert.ToSingle(RegistryKeyControl.GetRegistDataA("FontSize"), CultureInfo.InvariantCulture),
                    (FontStyle)Convert.ToInt32(RegistryKeyControl.GetRegistDataA("FontStyle")));
            ShowFont();
            string size = RegistryKeyControl.GetRegistDataA("CharWidthHeight");
            comboBoxcharWidthHeight.SelectedItem = size == "" ? "16x16" : size;
            string dot = RegistryKeyControl.GetRegistDataA("DotMatrixParticleSize");
            comboBoxDotMatrixParticleSize.SelectedItem = dot == "" ? "2" : dot;
            ShowModeAndSize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RefreshAuthorizedStated() {
            IsFairUse = RegisteredOrNot();
            toolStripStatusLabel5.Text = IsFairUse ? "已注册" : "未注册（点击注册）";
            ToolStripMenuItemRegister.Enabled = !IsFairUse;
            return IsFairUse;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RegisteredOrNot() {
            string code = RegistryKeyControl.GetRegistData("RegisteredCode");
            return code != "" && code == Computer.GetLocalSerialNumber(Computer.GetLocalMacNumber());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonCreate_Click(object sender, EventArgs e) {
            StartExtraction(false, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParameterReset() {
            SBCCount = 0;
            DBCCount = 0;
            ContentSize = Convert.ToInt32(comboBoxcharWidthHeight.Text.Split('x')[0]);
            DotMatrixParticleSize = Convert.ToInt32(comboBoxDotMatrixParticleSize.Text);
            int cell = ContentSize * DotMatrixParticleSize;
            int count = 0;
            foreach (char c in ContentStr)
                if (!char.IsControl(c))
                    count++;
            int perLine = Math.Max(1, (MyPanel.ClientSize.Width - MyVSBar.Width) / cell);
            BmpWidth = Math.Max(1, Math.Min(count, perLine) * cell);
            BmpHeight = Math.Max(1, (count + perLine - 1) / perLine * cell);
            ShowProgress(0);
            ShowModeAndSize();
        }

        /// <summary>
        /// Public, so another form holding this MainForm can call it with an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void setMakeModeWay(int mode) {
            makeModeWay = mode;
            ShowModeAndSize();
            SaveSettings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemHelp_Click(object sender, EventArgs e) {
            MessageBox.Show(this, "1. 在“字符串”框输入字符，或在“文件”框选择文本文件；\n" +
                "2. 选择字模大小、预览点大小，在“设置”菜单中选择取模方式、预览形状和字体；\n" +
                "3. 点击“生成”或“反色生成”提取字模；\n" +
                "4. 在二进制、C语言、汇编页查看结果，保存为文本或导出为头文件、C文件、汇编文件。", "帮助");
        }

        /// <summary>
        /// FormClosingEventArgs carries Cancel and CloseReason, and setting Cancel to true keeps
        /// the window open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e) {
            if (IsBackgroundWorkerBusy)
            {
                e.Cancel = true;
                ShowMessage(LogMsgType.Warning, "正在处理，请稍候再退出");
                return;
            }
            SaveSettings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemExit_Click(object sender, EventArgs e) {
            Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemAbout_Click(object sender, EventArgs e) {
            aboutForm = new AboutForm();
            aboutForm.ShowDialog(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemOfficialWebsite_Click(object sender, EventArgs e) {
            OpenWebPage("OfficialWebsite");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemForum_Click(object sender, EventArgs e) {
            OpenWebPage("Forum");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemRegister_Click(object sender, EventArgs e) {
            OpenRegisteredForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenRegisteredForm() {
            registeredForm = new RegisteredForm(this);
            registeredForm.ShowDialog(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemColorINV_Click(object sender, EventArgs e) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportBinMatrix_Click(object sender, EventArgs e) {
            ExportMatrix(richTextBoxBin, "头文件(*.h)|*.h|C文件(*.c)|*.c", backgroundWorker3, backgroundWorker4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportHexMatrixForCC_Click(object sender, EventArgs e) {
            ExportMatrix(richTextBoxHexForCC, "头文件(*.h)|*.h|C文件(*.c)|*.c", backgroundWorker5, backgroundWorker6);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonClearBinMatrix_Click(object sender, EventArgs e) {
            richTextBoxBin.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClearHexForCC_Click(object sender, EventArgs e) {
            richTextBoxHexForCC.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonAbout_Click(object sender, EventArgs e) {
            ToolStripMenuItemAbout_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonHelp_Click(object sender, EventArgs e) {
            ToolStripMenuItemHelp_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonWebsite_Click(object sender, EventArgs e) {
            OpenWebPage("OfficialWebsite");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonForum_Click(object sender, EventArgs e) {
            OpenWebPage("Forum");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnImportingToStringTextBox_Click(object sender, EventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                ImportText(dialog.FileName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBrowseFilePath_Click(object sender, EventArgs e) {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "文本文件(*.txt)|*.txt|所有文件(*.*)|*.*";
            if (dialog.ShowDialog(this) == DialogResult.OK)
                textBox2.Text = dialog.FileName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonFontSetting_Click(object sender, EventArgs e) {
            FontDialog dialog = new FontDialog();
            dialog.Font = GlobalFont;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                GlobalFont = dialog.Font;
                ShowFont();
                SaveSettings();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonImportingToStringTextBox_Click(object sender, EventArgs e) {
            btnImportingToStringTextBox_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportBinMatrixToCFile_Click(object sender, EventArgs e) {
            ExportMatrix(richTextBoxBin, "C文件(*.c)|*.c", backgroundWorker4);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportBinMatrixToHeaderFile_Click(object sender, EventArgs e) {
            ExportMatrix(richTextBoxBin, "头文件(*.h)|*.h", backgroundWorker3);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportHexMatrixToCFile_Click(object sender, EventArgs e) {
            ExportMatrix(richTextBoxHexForCC, "C文件(*.c)|*.c", backgroundWorker6);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportHexMatrixToHeaderFile_Click(object sender, EventArgs e) {
            ExportMatrix(richTextBoxHexForCC, "头文件(*.h)|*.h", backgroundWorker5);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonSaveMatrixForCharOrString_Click(object sender, EventArgs e) {
            ExportMatrix(richTextBoxBin, "文本文件(*.txt)|*.txt", backgroundWorkerSaveTxt);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonEffectPreviewShapeSetup_Click(object sender, EventArgs e) {
            effectpreviewshapeset = new EffectPreviewShapeSetForm();
            if (effectpreviewshapeset.ShowDialog(this) == DialogResult.OK)
                SaveSettings();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonMakeModeWay_Click(object sender, EventArgs e) {
            makeModeWayForm = new MakeModeWayForm(this, makeModeWay);
            makeModeWayForm.ShowDialog(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonFont_Click(object sender, EventArgs e) {
            buttonFontSetting_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonCreatePath_Click(object sender, EventArgs e) {
            StartExtraction(true, false);
        }

        /// <summary>
        /// Being static, this method has no this reference. It can reach only static state, such as
        /// sharp, or an instance passed to it some other way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void setEffectPreviewShapeSet(bool square) {
            sharp = square;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemMakeModeWay_Click(object sender, EventArgs e) {
            toolStripButtonMakeModeWay_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemFont_Click(object sender, EventArgs e) {
            buttonFontSetting_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemEffectPreviewShapeSetup_Click(object sender, EventArgs e) {
            toolStripButtonEffectPreviewShapeSetup_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemImportingToStringTextBox_Click(object sender, EventArgs e) {
            btnImportingToStringTextBox_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemSaveMatrixForCharOrString_Click(object sender, EventArgs e) {
            toolStripButtonSaveMatrixForCharOrString_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportBinMatrixToHeaderFile_Click(object sender, EventArgs e) {
            toolStripButtonExportBinMatrixToHeaderFile_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportBinMatrixToCFile_Click(object sender, EventArgs e) {
            toolStripButtonExportBinMatrixToCFile_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportHexMatrixToHeaderFile_Click(object sender, EventArgs e) {
            toolStripButtonExportHexMatrixToHeaderFile_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportHexMatrixToCFile_Click(object sender, EventArgs e) {
            toolStripButtonExportHexMatrixToCFile_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOppositeCreate_Click(object sender, EventArgs e) {
            StartExtraction(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemOpenCalc_Click(object sender, EventArgs e) {
            StartProgram("calc.exe", null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemOpenNotepad_Click(object sender, EventArgs e) {
            StartProgram("notepad.exe", null);
        }

        /// <summary>
        /// ScrollEventArgs also gives the ScrollEventType. Scroll fires repeatedly while the thumb
        /// is dragged and once more with EndScroll.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyVSBar_Scroll(object sender, ScrollEventArgs e) {
            MyPicBox.Top = -e.NewValue;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyHSBar_Scroll(object sender, ScrollEventArgs e) {
            MyPicBox.Left = -e.NewValue;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls directly. It reports
        /// progress through the worker and places its result in DoWorkEventArgs.Result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerSaveTxt_DoWork(object sender, DoWorkEventArgs e) {
            object[] args = (object[])e.Argument;
            string[] lines = ((string)args[1]).Replace("\r", "").Split('\n');
            using (StreamWriter writer = new StreamWriter((string)args[0], false, Encoding.Default))
            {
                for (int i = 0; i < lines.Length; i++)
                {
                    writer.WriteLine(lines[i]);
                    backgroundWorkerSaveTxt.ReportProgress((i + 1) * 100 / lines.Length);
                }
            }
            e.Result = args[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerSaveTxt_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            ShowProgress(e.ProgressPercentage);
        }

        /// <summary>
        /// Raised on the starting thread after DoWork ends. An exception thrown in DoWork is not
        /// rethrown but arrives here in Error, and reading Result while Error is set throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerSaveTxt_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ExportCompleted(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            e.Result = ExtractDotMatrix(backgroundWorker1, (bool)e.Argument);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            ShowProgress(e.ProgressPercentage);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ExtractCompleted(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOppositeCreatePath_Click(object sender, EventArgs e) {
            StartExtraction(true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClearHexForASM_Click(object sender, EventArgs e) {
            richTextBoxHexForASM.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportHexForASM_Click(object sender, EventArgs e) {
            ExportMatrix(richTextBoxHexForASM, "汇编文件(*.asm)|*.asm", backgroundWorker7);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 提取字符串字模ToolStripMenuItem_Click(object sender, EventArgs e) {
            StartExtraction(false, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 提取文件字模ToolStripMenuItem_Click(object sender, EventArgs e) {
            StartExtraction(true, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 反色提取字符串字模ToolStripMenuItem_Click(object sender, EventArgs e) {
            StartExtraction(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 反色提取文件字模ToolStripMenuItem_Click(object sender, EventArgs e) {
            StartExtraction(true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButton1_Click(object sender, EventArgs e) {
            StartExtraction(false, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButton2_Click(object sender, EventArgs e) {
            StartExtraction(true, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonOppositeCreatePath_Click(object sender, EventArgs e) {
            StartExtraction(true, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonColorINV_Click(object sender, EventArgs e) {
            StartExtraction(false, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportHexForASM_Click(object sender, EventArgs e) {
            btnExportHexForASM_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportHexForASM_Click(object sender, EventArgs e) {
            btnExportHexForASM_Click(sender, e);
        }

        /// <summary>
        /// Raised on the UI thread at the timer's Interval, and only while the timer is Enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object sender, EventArgs e) {
            paintX -= 2;
            if (paintX < -TextRenderer.MeasureText(ScrollingText(), toolStripStatusLabel4.Font).Width)
                paintX = toolStripStatusLabel4.Width;
            toolStripStatusLabel4.Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripStatusLabel4_Click(object sender, EventArgs e) {
            OpenWebPage("OfficialWebsite");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker2_DoWork(object sender, DoWorkEventArgs e) {
            e.Result = ExtractDotMatrix(backgroundWorker2, (bool)e.Argument);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker2_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ExtractCompleted(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripStatusLabel5_Click(object sender, EventArgs e) {
            if (!IsFairUse)
                OpenRegisteredForm();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker3_DoWork(object sender, DoWorkEventArgs e) {
            WriteMatrixFile(e, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker4_DoWork(object sender, DoWorkEventArgs e) {
            WriteMatrixFile(e, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker5_DoWork(object sender, DoWorkEventArgs e) {
            WriteMatrixFile(e, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker6_DoWork(object sender, DoWorkEventArgs e) {
            WriteMatrixFile(e, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker7_DoWork(object sender, DoWorkEventArgs e) {
            WriteMatrixFile(e, false);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker3_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ExportCompleted(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker4_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ExportCompleted(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker6_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ExportCompleted(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker5_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ExportCompleted(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker7_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            ExportCompleted(e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Resize(object sender, EventArgs e) {
            SetScrollRange(MyHSBar, MyPicBox.Width - (MyPanel.ClientSize.Width - MyVSBar.Width));
            SetScrollRange(MyVSBar, MyPicBox.Height - (MyPanel.ClientSize.Height - MyHSBar.Height));
            MyPicBox.Location = new Point(-MyHSBar.Value, -MyVSBar.Value);
        }

        /// <summary>
        /// PaintEventArgs.Graphics is valid only for the duration of this handler and must not be
        /// stored for later drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripStatusLabel4_Paint(object sender, PaintEventArgs e) {
            GraphicsState state = e.Graphics.Save();
            e.Graphics.SetClip(new Rectangle(0, 0, toolStripStatusLabel4.Width, toolStripStatusLabel4.Height));
            e.Graphics.DrawString(ScrollingText(), toolStripStatusLabel4.Font, Brushes.Blue, paintX, 3);
            e.Graphics.Restore(state);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer2_Tick(object sender, EventArgs e) {
            if (!IsFairUse)
                toolStripStatusLabel5.ForeColor = toolStripStatusLabel5.ForeColor == Color.Red ? Color.Black : Color.Red;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            OpenWebPage("OfficialWebsite");
        }

        /// <summary>
        /// Follows the Dispose(bool) pattern of Form. The argument is true when reached through
        /// Dispose() and false when reached from a finalizer, in which case other managed objects
        /// must not be touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Called from the instance constructor in the usual Windows Forms layout. Controls and
        /// handlers set up here exist only after it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
            components = new Container();
            menuStrip = new MenuStrip();
            文件FToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItemImportingToStringTextBox = new ToolStripMenuItem();
            toolStripMenuItemSaveMatrixForCharOrString = new ToolStripMenuItem();
            toolStripMenuItemExportBinMatrixToHeaderFile = new ToolStripMenuItem();
            toolStripMenuItemExportBinMatrixToCFile = new ToolStripMenuItem();
            toolStripMenuItemExportHexMatrixToHeaderFile = new ToolStripMenuItem();
            toolStripMenuItemExportHexMatrixToCFile = new ToolStripMenuItem();
            toolStripMenuItemExportHexForASM = new ToolStripMenuItem();
            ToolStripMenuItemExit = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            提取字符串字模ToolStripMenuItem = new ToolStripMenuItem();
            提取文件字模ToolStripMenuItem = new ToolStripMenuItem();
            反色提取字符串字模ToolStripMenuItem = new ToolStripMenuItem();
            反色提取文件字模ToolStripMenuItem = new ToolStripMenuItem();
            SetupToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItemEffectPreviewShapeSetup = new ToolStripMenuItem();
            toolStripMenuItemMakeModeWay = new ToolStripMenuItem();
            toolStripMenuItemFont = new ToolStripMenuItem();
            toolStripMenuItem1 = new ToolStripMenuItem();
            ToolStripMenuItemOpenCalc = new ToolStripMenuItem();
            ToolStripMenuItemOpenNotepad = new ToolStripMenuItem();
            HelpToolStripMenuItem = new ToolStripMenuItem();
            ToolStripMenuItemHelp = new ToolStripMenuItem();
            toolStripMenuItemOfficialWebsite = new ToolStripMenuItem();
            toolStripMenuItemForum = new ToolStripMenuItem();
            ToolStripMenuItemRegister = new ToolStripMenuItem();
            ToolStripMenuItemAbout = new ToolStripMenuItem();
            toolStrip = new ToolStrip();
            toolStripButtonImportingToStringTextBox = new ToolStripButton();
            toolStripButtonSaveMatrixForCharOrString = new ToolStripButton();
            toolStripButtonExportBinMatrixToHeaderFile = new ToolStripButton();
            toolStripButtonExportBinMatrixToCFile = new ToolStripButton();
            toolStripButtonExportHexMatrixToHeaderFile = new ToolStripButton();
            toolStripButtonExportHexMatrixToCFile = new ToolStripButton();
            toolStripButtonExportHexForASM = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            toolStripButton1 = new ToolStripButton();
            toolStripButtonColorINV = new ToolStripButton();
            toolStripButton2 = new ToolStripButton();
            toolStripButtonOppositeCreatePath = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            toolStripButtonEffectPreviewShapeSetup = new ToolStripButton();
            toolStripButtonMakeModeWay = new ToolStripButton();
            toolStripButtonFont = new ToolStripButton();
            toolStripSeparator3 = new ToolStripSeparator();
            toolStripButtonWebsite = new ToolStripButton();
            toolStripButtonForum = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripButtonHelp = new ToolStripButton();
            toolStripButtonAbout = new ToolStripButton();
            toolStripSeparator5 = new ToolStripSeparator();
            groupBox1 = new GroupBox();
            label1 = new Label();
            textBox1 = new TextBox();
            buttonCreate = new Button();
            btnOppositeCreate = new Button();
            btnImportingToStringTextBox = new Button();
            label2 = new Label();
            textBox2 = new TextBox();
            btnBrowseFilePath = new Button();
            buttonCreatePath = new Button();
            btnOppositeCreatePath = new Button();
            label4 = new Label();
            comboBoxcharWidthHeight = new ComboBox();
            label5 = new Label();
            comboBoxDotMatrixParticleSize = new ComboBox();
            buttonFontSetting = new Button();
            label6 = new Label();
            linkLabel1 = new LinkLabel();
            tabControl1 = new TabControl();
            tabPage1 = new TabPage();
            richTextBoxBin = new RichTextBox();
            btnExportBinMatrix = new Button();
            buttonClearBinMatrix = new Button();
            tabPage2 = new TabPage();
            richTextBoxHexForCC = new RichTextBox();
            btnExportHexMatrixForCC = new Button();
            btnClearHexForCC = new Button();
            tabPage3 = new TabPage();
            richTextBoxHexForASM = new RichTextBox();
            btnExportHexForASM = new Button();
            btnClearHexForASM = new Button();
            MyPanel = new Panel();
            MyPicBox = new PictureBox();
            MyHSBar = new HScrollBar();
            MyVSBar = new VScrollBar();
            statusStrip = new StatusStrip();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            toolStripProgressBar1 = new ToolStripProgressBar();
            toolStripStatusLabel3 = new ToolStripStatusLabel();
            toolStripStatusLabel2 = new ToolStripStatusLabel();
            toolStripStatusLabel4 = new ToolStripStatusLabel();
            toolStripStatusLabel5 = new ToolStripStatusLabel();
            timer1 = new System.Windows.Forms.Timer(components);
            timer2 = new System.Windows.Forms.Timer(components);
            timer3 = new System.Windows.Forms.Timer(components);
            backgroundWorkerSaveTxt = new BackgroundWorker();
            backgroundWorker1 = new BackgroundWorker();
            backgroundWorker2 = new BackgroundWorker();
            backgroundWorker3 = new BackgroundWorker();
            backgroundWorker4 = new BackgroundWorker();
            backgroundWorker5 = new BackgroundWorker();
            backgroundWorker6 = new BackgroundWorker();
            backgroundWorker7 = new BackgroundWorker();
            menuStrip.SuspendLayout();
            toolStrip.SuspendLayout();
            groupBox1.SuspendLayout();
            tabControl1.SuspendLayout();
            MyPanel.SuspendLayout();
            statusStrip.SuspendLayout();
            SuspendLayout();
            //
            // menuStrip
            //
            menuStrip.Items.AddRange(new ToolStripItem[] { 文件FToolStripMenuItem, toolStripMenuItem2, SetupToolStripMenuItem, toolStripMenuItem1, HelpToolStripMenuItem });
            文件FToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemImportingToStringTextBox, toolStripMenuItemSaveMatrixForCharOrString, toolStripMenuItemExportBinMatrixToHeaderFile, toolStripMenuItemExportBinMatrixToCFile, toolStripMenuItemExportHexMatrixToHeaderFile, toolStripMenuItemExportHexMatrixToCFile, toolStripMenuItemExportHexForASM, ToolStripMenuItemExit });
            文件FToolStripMenuItem.Text = "文件(&F)";
            toolStripMenuItemImportingToStringTextBox.Text = "导入文本";
            toolStripMenuItemImportingToStringTextBox.Click += new EventHandler(toolStripMenuItemImportingToStringTextBox_Click);
            toolStripMenuItemSaveMatrixForCharOrString.Text = "保存字模";
            toolStripMenuItemSaveMatrixForCharOrString.Click += new EventHandler(toolStripMenuItemSaveMatrixForCharOrString_Click);
            toolStripMenuItemExportBinMatrixToHeaderFile.Text = "二进制点阵导出为头文件";
            toolStripMenuItemExportBinMatrixToHeaderFile.Click += new EventHandler(toolStripMenuItemExportBinMatrixToHeaderFile_Click);
            toolStripMenuItemExportBinMatrixToCFile.Text = "二进制点阵导出为C文件";
            toolStripMenuItemExportBinMatrixToCFile.Click += new EventHandler(toolStripMenuItemExportBinMatrixToCFile_Click);
            toolStripMenuItemExportHexMatrixToHeaderFile.Text = "十六进制点阵导出为头文件";
            toolStripMenuItemExportHexMatrixToHeaderFile.Click += new EventHandler(toolStripMenuItemExportHexMatrixToHeaderFile_Click);
            toolStripMenuItemExportHexMatrixToCFile.Text = "十六进制点阵导出为C文件";
            toolStripMenuItemExportHexMatrixToCFile.Click += new EventHandler(toolStripMenuItemExportHexMatrixToCFile_Click);
            toolStripMenuItemExportHexForASM.Text = "导出汇编文件";
            toolStripMenuItemExportHexForASM.Click += new EventHandler(toolStripMenuItemExportHexForASM_Click);
            ToolStripMenuItemExit.Text = "退出";
            ToolStripMenuItemExit.Click += new EventHandler(ToolStripMenuItemExit_Click);
            toolStripMenuItem2.DropDownItems.AddRange(new ToolStripItem[] { 提取字符串字模ToolStripMenuItem, 提取文件字模ToolStripMenuItem, 反色提取字符串字模ToolStripMenuItem, 反色提取文件字模ToolStripMenuItem });
            toolStripMenuItem2.Text = "取模(&M)";
            提取字符串字模ToolStripMenuItem.Text = "提取字符串字模";
            提取字符串字模ToolStripMenuItem.Click += new EventHandler(提取字符串字模ToolStripMenuItem_Click);
            提取文件字模ToolStripMenuItem.Text = "提取文件字模";
            提取文件字模ToolStripMenuItem.Click += new EventHandler(提取文件字模ToolStripMenuItem_Click);
            反色提取字符串字模ToolStripMenuItem.Text = "反色提取字符串字模";
            反色提取字符串字模ToolStripMenuItem.Click += new EventHandler(反色提取字符串字模ToolStripMenuItem_Click);
            反色提取文件字模ToolStripMenuItem.Text = "反色提取文件字模";
            反色提取文件字模ToolStripMenuItem.Click += new EventHandler(反色提取文件字模ToolStripMenuItem_Click);
            SetupToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItemEffectPreviewShapeSetup, toolStripMenuItemMakeModeWay, toolStripMenuItemFont });
            SetupToolStripMenuItem.Text = "设置(&S)";
            toolStripMenuItemEffectPreviewShapeSetup.Text = "效果预览形状";
            toolStripMenuItemEffectPreviewShapeSetup.Click += new EventHandler(toolStripMenuItemEffectPreviewShapeSetup_Click);
            toolStripMenuItemMakeModeWay.Text = "取模方式";
            toolStripMenuItemMakeModeWay.Click += new EventHandler(toolStripMenuItemMakeModeWay_Click);
            toolStripMenuItemFont.Text = "字体";
            toolStripMenuItemFont.Click += new EventHandler(toolStripMenuItemFont_Click);
            toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] { ToolStripMenuItemOpenCalc, ToolStripMenuItemOpenNotepad });
            toolStripMenuItem1.Text = "工具(&T)";
            ToolStripMenuItemOpenCalc.Text = "计算器";
            ToolStripMenuItemOpenCalc.Click += new EventHandler(ToolStripMenuItemOpenCalc_Click);
            ToolStripMenuItemOpenNotepad.Text = "记事本";
            ToolStripMenuItemOpenNotepad.Click += new EventHandler(ToolStripMenuItemOpenNotepad_Click);
            HelpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { ToolStripMenuItemHelp, toolStripMenuItemOfficialWebsite, toolStripMenuItemForum, ToolStripMenuItemRegister, ToolStripMenuItemAbout });
            HelpToolStripMenuItem.Text = "帮助(&H)";
            ToolStripMenuItemHelp.Text = "帮助";
            ToolStripMenuItemHelp.Click += new EventHandler(ToolStripMenuItemHelp_Click);
            toolStripMenuItemOfficialWebsite.Text = "官方网站";
            toolStripMenuItemOfficialWebsite.Click += new EventHandler(toolStripMenuItemOfficialWebsite_Click);
            toolStripMenuItemForum.Text = "论坛";
            toolStripMenuItemForum.Click += new EventHandler(toolStripMenuItemForum_Click);
            ToolStripMenuItemRegister.Text = "注册";
            ToolStripMenuItemRegister.Click += new EventHandler(ToolStripMenuItemRegister_Click);
            ToolStripMenuItemAbout.Text = "关于";
            ToolStripMenuItemAbout.Click += new EventHandler(ToolStripMenuItemAbout_Click);
            //
            // toolStrip
            //
            toolStrip.Items.AddRange(new ToolStripItem[] { toolStripButtonImportingToStringTextBox, toolStripButtonSaveMatrixForCharOrString, toolStripButtonExportBinMatrixToHeaderFile, toolStripButtonExportBinMatrixToCFile, toolStripButtonExportHexMatrixToHeaderFile, toolStripButtonExportHexMatrixToCFile, toolStripButtonExportHexForASM, toolStripSeparator1, toolStripButton1, toolStripButtonColorINV, toolStripButton2, toolStripButtonOppositeCreatePath, toolStripSeparator2, toolStripButtonEffectPreviewShapeSetup, toolStripButtonMakeModeWay, toolStripButtonFont, toolStripSeparator3, toolStripButtonWebsite, toolStripButtonForum, toolStripSeparator4, toolStripButtonHelp, toolStripButtonAbout, toolStripSeparator5 });
            toolStripButtonImportingToStringTextBox.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonImportingToStringTextBox.Text = "导入";
            toolStripButtonImportingToStringTextBox.Click += new EventHandler(toolStripButtonImportingToStringTextBox_Click);
            toolStripButtonSaveMatrixForCharOrString.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonSaveMatrixForCharOrString.Text = "保存";
            toolStripButtonSaveMatrixForCharOrString.Click += new EventHandler(toolStripButtonSaveMatrixForCharOrString_Click);
            toolStripButtonExportBinMatrixToHeaderFile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonExportBinMatrixToHeaderFile.Text = "Bin→.h";
            toolStripButtonExportBinMatrixToHeaderFile.Click += new EventHandler(toolStripButtonExportBinMatrixToHeaderFile_Click);
            toolStripButtonExportBinMatrixToCFile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonExportBinMatrixToCFile.Text = "Bin→.c";
            toolStripButtonExportBinMatrixToCFile.Click += new EventHandler(toolStripButtonExportBinMatrixToCFile_Click);
            toolStripButtonExportHexMatrixToHeaderFile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonExportHexMatrixToHeaderFile.Text = "Hex→.h";
            toolStripButtonExportHexMatrixToHeaderFile.Click += new EventHandler(toolStripButtonExportHexMatrixToHeaderFile_Click);
            toolStripButtonExportHexMatrixToCFile.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonExportHexMatrixToCFile.Text = "Hex→.c";
            toolStripButtonExportHexMatrixToCFile.Click += new EventHandler(toolStripButtonExportHexMatrixToCFile_Click);
            toolStripButtonExportHexForASM.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonExportHexForASM.Text = "ASM";
            toolStripButtonExportHexForASM.Click += new EventHandler(toolStripButtonExportHexForASM_Click);
            toolStripButton1.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButton1.Text = "提取字符串";
            toolStripButton1.Click += new EventHandler(toolStripButton1_Click);
            toolStripButtonColorINV.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonColorINV.Text = "反色提取字符串";
            toolStripButtonColorINV.Click += new EventHandler(toolStripButtonColorINV_Click);
            toolStripButton2.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButton2.Text = "提取文件";
            toolStripButton2.Click += new EventHandler(toolStripButton2_Click);
            toolStripButtonOppositeCreatePath.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonOppositeCreatePath.Text = "反色提取文件";
            toolStripButtonOppositeCreatePath.Click += new EventHandler(toolStripButtonOppositeCreatePath_Click);
            toolStripButtonEffectPreviewShapeSetup.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonEffectPreviewShapeSetup.Text = "预览形状";
            toolStripButtonEffectPreviewShapeSetup.Click += new EventHandler(toolStripButtonEffectPreviewShapeSetup_Click);
            toolStripButtonMakeModeWay.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonMakeModeWay.Text = "取模方式";
            toolStripButtonMakeModeWay.Click += new EventHandler(toolStripButtonMakeModeWay_Click);
            toolStripButtonFont.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonFont.Text = "字体";
            toolStripButtonFont.Click += new EventHandler(toolStripButtonFont_Click);
            toolStripButtonWebsite.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonWebsite.Text = "官网";
            toolStripButtonWebsite.Click += new EventHandler(toolStripButtonWebsite_Click);
            toolStripButtonForum.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonForum.Text = "论坛";
            toolStripButtonForum.Click += new EventHandler(toolStripButtonForum_Click);
            toolStripButtonHelp.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonHelp.Text = "帮助";
            toolStripButtonHelp.Click += new EventHandler(toolStripButtonHelp_Click);
            toolStripButtonAbout.DisplayStyle = ToolStripItemDisplayStyle.Text;
            toolStripButtonAbout.Text = "关于";
            toolStripButtonAbout.Click += new EventHandler(toolStripButtonAbout_Click);
            //
            // groupBox1
            //
            groupBox1.Controls.AddRange(new Control[] { label1, textBox1, buttonCreate, btnOppositeCreate, btnImportingToStringTextBox, label2, textBox2, btnBrowseFilePath, buttonCreatePath, btnOppositeCreatePath, label4, comboBoxcharWidthHeight, label5, comboBoxDotMatrixParticleSize, buttonFontSetting, label6 });
            groupBox1.Location = new Point(8, 56);
            groupBox1.Size = new Size(360, 235);
            groupBox1.Text = "字符";
            label1.Location = new Point(10, 25);
            label1.Size = new Size(60, 20);
            label1.Text = "字符串：";
            textBox1.Location = new Point(75, 22);
            textBox1.Size = new Size(270, 21);
            buttonCreate.Location = new Point(75, 50);
            buttonCreate.Size = new Size(75, 25);
            buttonCreate.Text = "生成";
            buttonCreate.Click += new EventHandler(buttonCreate_Click);
            btnOppositeCreate.Location = new Point(160, 50);
            btnOppositeCreate.Size = new Size(90, 25);
            btnOppositeCreate.Text = "反色生成";
            btnOppositeCreate.Click += new EventHandler(btnOppositeCreate_Click);
            btnImportingToStringTextBox.Location = new Point(260, 50);
            btnImportingToStringTextBox.Size = new Size(75, 25);
            btnImportingToStringTextBox.Text = "导入";
            btnImportingToStringTextBox.Click += new EventHandler(btnImportingToStringTextBox_Click);
            label2.Location = new Point(10, 93);
            label2.Size = new Size(60, 20);
            label2.Text = "文件：";
            textBox2.Location = new Point(75, 90);
            textBox2.Size = new Size(190, 21);
            btnBrowseFilePath.Location = new Point(270, 88);
            btnBrowseFilePath.Size = new Size(75, 25);
            btnBrowseFilePath.Text = "浏览";
            btnBrowseFilePath.Click += new EventHandler(btnBrowseFilePath_Click);
            buttonCreatePath.Location = new Point(75, 118);
            buttonCreatePath.Size = new Size(75, 25);
            buttonCreatePath.Text = "生成";
            buttonCreatePath.Click += new EventHandler(buttonCreatePath_Click);
            btnOppositeCreatePath.Location = new Point(160, 118);
            btnOppositeCreatePath.Size = new Size(90, 25);
            btnOppositeCreatePath.Text = "反色生成";
            btnOppositeCreatePath.Click += new EventHandler(btnOppositeCreatePath_Click);
            label4.Location = new Point(10, 160);
            label4.Size = new Size(70, 20);
            label4.Text = "字模大小：";
            comboBoxcharWidthHeight.Location = new Point(85, 157);
            comboBoxcharWidthHeight.Size = new Size(90, 21);
            label5.Location = new Point(185, 160);
            label5.Size = new Size(60, 20);
            label5.Text = "点大小：";
            comboBoxDotMatrixParticleSize.Location = new Point(250, 157);
            comboBoxDotMatrixParticleSize.Size = new Size(60, 21);
            buttonFontSetting.Location = new Point(10, 195);
            buttonFontSetting.Size = new Size(75, 25);
            buttonFontSetting.Text = "字体";
            buttonFontSetting.Click += new EventHandler(buttonFontSetting_Click);
            label6.Location = new Point(95, 200);
            label6.Size = new Size(250, 20);
            comboBoxcharWidthHeight.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxcharWidthHeight.Items.AddRange(new object[] { "12x12", "16x16", "24x24", "32x32", "48x48", "64x64" });
            comboBoxDotMatrixParticleSize.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxDotMatrixParticleSize.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6", "7", "8" });
            //
            // linkLabel1
            //
            linkLabel1.Location = new Point(12, 300);
            linkLabel1.Size = new Size(350, 20);
            linkLabel1.Text = ConfigurationManager.AppSettings["OfficialWebsite"];
            linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLabel1_LinkClicked);
            //
            // tabControl1
            //
            tabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tabControl1.Location = new Point(376, 56);
            tabControl1.Size = new Size(816, 300);
            tabControl1.Controls.AddRange(new Control[] { tabPage1, tabPage2, tabPage3 });
            tabPage1.Controls.AddRange(new Control[] { richTextBoxBin, btnExportBinMatrix, buttonClearBinMatrix });
            tabPage1.Text = "二进制";
            richTextBoxBin.Font = new Font(FontFamily.GenericMonospace, 9F);
            richTextBoxBin.Location = new Point(3, 3);
            richTextBoxBin.Size = new Size(800, 232);
            btnExportBinMatrix.Location = new Point(640, 240);
            btnExportBinMatrix.Size = new Size(75, 25);
            btnExportBinMatrix.Text = "导出";
            btnExportBinMatrix.Click += new EventHandler(btnExportBinMatrix_Click);
            buttonClearBinMatrix.Location = new Point(722, 240);
            buttonClearBinMatrix.Size = new Size(75, 25);
            buttonClearBinMatrix.Text = "清空";
            buttonClearBinMatrix.Click += new EventHandler(buttonClearBinMatrix_Click);
            tabPage2.Controls.AddRange(new Control[] { richTextBoxHexForCC, btnExportHexMatrixForCC, btnClearHexForCC });
            tabPage2.Text = "C语言";
            richTextBoxHexForCC.Font = new Font(FontFamily.GenericMonospace, 9F);
            richTextBoxHexForCC.Location = new Point(3, 3);
            richTextBoxHexForCC.Size = new Size(800, 232);
            btnExportHexMatrixForCC.Location = new Point(640, 240);
            btnExportHexMatrixForCC.Size = new Size(75, 25);
            btnExportHexMatrixForCC.Text = "导出";
            btnExportHexMatrixForCC.Click += new EventHandler(btnExportHexMatrixForCC_Click);
            btnClearHexForCC.Location = new Point(722, 240);
            btnClearHexForCC.Size = new Size(75, 25);
            btnClearHexForCC.Text = "清空";
            btnClearHexForCC.Click += new EventHandler(btnClearHexForCC_Click);
            tabPage3.Controls.AddRange(new Control[] { richTextBoxHexForASM, btnExportHexForASM, btnClearHexForASM });
            tabPage3.Text = "汇编";
            richTextBoxHexForASM.Font = new Font(FontFamily.GenericMonospace, 9F);
            richTextBoxHexForASM.Location = new Point(3, 3);
            richTextBoxHexForASM.Size = new Size(800, 232);
            btnExportHexForASM.Location = new Point(640, 240);
            btnExportHexForASM.Size = new Size(75, 25);
            btnExportHexForASM.Text = "导出";
            btnExportHexForASM.Click += new EventHandler(btnExportHexForASM_Click);
            btnClearHexForASM.Location = new Point(722, 240);
            btnClearHexForASM.Size = new Size(75, 25);
            btnClearHexForASM.Text = "清空";
            btnClearHexForASM.Click += new EventHandler(btnClearHexForASM_Click);
            //
            // MyPanel
            //
            MyPanel.Controls.AddRange(new Control[] { MyPicBox, MyHSBar, MyVSBar });
            MyPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            MyPanel.BorderStyle = BorderStyle.FixedSingle;
            MyPanel.Location = new Point(8, 362);
            MyPanel.Size = new Size(1184, 282);
            MyPicBox.Location = new Point(0, 0);
            MyPicBox.Size = new Size(1, 1);
            MyHSBar.Dock = DockStyle.Bottom;
            MyHSBar.LargeChange = 32;
            MyHSBar.Scroll += new ScrollEventHandler(MyHSBar_Scroll);
            MyVSBar.Dock = DockStyle.Right;
            MyVSBar.LargeChange = 32;
            MyVSBar.Scroll += new ScrollEventHandler(MyVSBar_Scroll);
            //
            // statusStrip
            //
            statusStrip.Items.AddRange(new ToolStripItem[] { toolStripStatusLabel1, toolStripProgressBar1, toolStripStatusLabel3, toolStripStatusLabel2, toolStripStatusLabel4, toolStripStatusLabel5 });
            toolStripStatusLabel1.Spring = true;
            toolStripStatusLabel1.TextAlign = ContentAlignment.MiddleLeft;
            toolStripStatusLabel3.Text = "0%";
            toolStripStatusLabel4.AutoSize = false;
            toolStripStatusLabel4.Size = new Size(260, 17);
            toolStripStatusLabel4.Click += new EventHandler(toolStripStatusLabel4_Click);
            toolStripStatusLabel4.Paint += new PaintEventHandler(toolStripStatusLabel4_Paint);
            toolStripStatusLabel5.Click += new EventHandler(toolStripStatusLabel5_Click);
            //
            // timers and workers
            //
            timer1.Interval = 100;
            timer1.Tick += new EventHandler(timer1_Tick);
            timer2.Interval = 500;
            timer2.Tick += new EventHandler(timer2_Tick);
            timer3.Interval = 100;
            timer3.Tick += new EventHandler(timer3_Tick);
            backgroundWorkerSaveTxt.WorkerReportsProgress = true;
            backgroundWorkerSaveTxt.ProgressChanged += new ProgressChangedEventHandler(backgroundWorkerSaveTxt_ProgressChanged);
            backgroundWorkerSaveTxt.DoWork += new DoWorkEventHandler(backgroundWorkerSaveTxt_DoWork);
            backgroundWorkerSaveTxt.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorkerSaveTxt_RunWorkerCompleted);
            backgroundWorker1.WorkerReportsProgress = true;
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker2.DoWork += new DoWorkEventHandler(backgroundWorker2_DoWork);
            backgroundWorker2.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker2_RunWorkerCompleted);
            backgroundWorker3.DoWork += new DoWorkEventHandler(backgroundWorker3_DoWork);
            backgroundWorker3.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker3_RunWorkerCompleted);
            backgroundWorker4.DoWork += new DoWorkEventHandler(backgroundWorker4_DoWork);
            backgroundWorker4.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker4_RunWorkerCompleted);
            backgroundWorker5.DoWork += new DoWorkEventHandler(backgroundWorker5_DoWork);
            backgroundWorker5.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker5_RunWorkerCompleted);
            backgroundWorker6.DoWork += new DoWorkEventHandler(backgroundWorker6_DoWork);
            backgroundWorker6.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker6_RunWorkerCompleted);
            backgroundWorker7.DoWork += new DoWorkEventHandler(backgroundWorker7_DoWork);
            backgroundWorker7.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker7_RunWorkerCompleted);
            //
            // MainForm
            //
            ClientSize = new Size(1200, 672);
            Controls.AddRange(new Control[] { groupBox1, linkLabel1, tabControl1, MyPanel, toolStrip, menuStrip, statusStrip });
            MainMenuStrip = menuStrip;
            Text = "DotMatrixTool";
            Load += new EventHandler(MainForm_Load);
            FormClosing += new FormClosingEventHandler(MainForm_FormClosing);
            Resize += new EventHandler(MainForm_Resize);
            menuStrip.ResumeLayout(false);
            menuStrip.PerformLayout();
            toolStrip.ResumeLayout(false);
            toolStrip.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tabControl1.ResumeLayout(false);
            MyPanel.ResumeLayout(false);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// Writes a message into the status bar in the colour of its type.
        /// </summary>
        private void ShowMessage(LogMsgType type, string msg)
        {
            toolStripStatusLabel1.ForeColor = LogMsgTypeColor[(int)type];
            toolStripStatusLabel1.Text = msg;
        }

        private void ShowProgress(int percent)
        {
            toolStripProgressBar1.Value = percent;
            toolStripStatusLabel3.Text = percent + "%";
        }

        private void ShowFont()
        {
            label6.Text = GlobalFont.Name + " " + GlobalFont.SizeInPoints + "pt";
        }

        private void ShowModeAndSize()
        {
            toolStripStatusLabel2.Text = "取模方式：" + makeModeWay + "  字模：" + comboBoxcharWidthHeight.Text;
        }

        private string ScrollingText()
        {
            return ThisSoftName + " " + ThisSoftVersion + "  " + ConfigurationManager.AppSettings["OfficialWebsite"];
        }

        private void OpenWebPage(string key)
        {
            StartProgram("explorer.exe", ConfigurationManager.AppSettings[key]);
        }

        private void StartProgram(string fileName, string arguments)
        {
            try
            {
                if (arguments == null)
                    Process.Start(fileName);
                else
                    Process.Start(fileName, arguments);
            }
            catch (Exception ex)
            {
                ShowMessage(LogMsgType.Error, "无法启动 " + fileName + "：" + ex.Message);
            }
        }

        private void ImportText(string path)
        {
            try
            {
                textBox1.Text = File.ReadAllText(path, Encoding.Default);
                ShowMessage(LogMsgType.Normal, "已导入 " + path);
            }
            catch (Exception ex)
            {
                ShowMessage(LogMsgType.Error, "导入失败：" + ex.Message);
            }
        }

        /// <summary>
        /// Checks the guards of every extraction, reads the string or the file and starts the
        /// worker: the file on backgroundWorker1 with progress, the string on backgroundWorker2.
        /// </summary>
        private void StartExtraction(bool fromFile, bool inverted)
        {
            if (IsBackgroundWorkerBusy)
            {
                ShowMessage(LogMsgType.Warning, "正在处理，请稍候");
                return;
            }
            if (fromFile)
            {
                if (textBox2.Text == "")
                {
                    ShowMessage(LogMsgType.Warning, "请先选择文件");
                    return;
                }
                if (!File.Exists(textBox2.Text))
                {
                    ShowMessage(LogMsgType.Error, "文件不存在：" + textBox2.Text);
                    return;
                }
                ContentStr = File.ReadAllText(textBox2.Text, Encoding.Default);
            }
            else
            {
                if (textBox1.Text == "")
                {
                    ShowMessage(LogMsgType.Warning, "请先输入字符串");
                    return;
                }
                ContentStr = textBox1.Text;
            }
            ParameterReset();
            IsBackgroundWorkerBusy = true;
            if (fromFile)
            {
                backgroundWorker1.RunWorkerAsync(inverted);
            }
            else
            {
                timer3.Start();
                backgroundWorker2.RunWorkerAsync(inverted);
            }
        }

        /// <summary>
        /// Runs on a worker: draws each character of ContentStr into a ContentSize square, samples
        /// it, reshapes it in makeModeWay and returns the binary, C and assembler texts; the
        /// unreshaped glyphs go into GlobalBmp. It touches no control.
        /// </summary>
        private string[] ExtractDotMatrix(BackgroundWorker worker, bool inverted)
        {
            int bytes = (ContentSize + 4) / 8;
            int cell = ContentSize * DotMatrixParticleSize;
            int perLine = Math.Max(1, BmpWidth / cell);
            int index = 0;
            StringBuilder bin = new StringBuilder();
            StringBuilder cc = new StringBuilder();
            StringBuilder asm = new StringBuilder();
            GlobalBmp = new Bitmap(BmpWidth, BmpHeight);
            using (Graphics preview = Graphics.FromImage(GlobalBmp))
            using (SolidBrush dot = new SolidBrush(color[1]))
            using (Font font = new Font(GlobalFont.FontFamily, ContentSize, GlobalFont.Style, GraphicsUnit.Pixel))
            using (Bitmap glyph = new Bitmap(ContentSize, ContentSize))
            using (Graphics g = Graphics.FromImage(glyph))
            {
                preview.Clear(color[0]);
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                for (int n = 0; n < ContentStr.Length; n++)
                {
                    char c = ContentStr[n];
                    if (worker.WorkerReportsProgress)
                        worker.ReportProgress((n + 1) * 100 / ContentStr.Length);
                    if (char.IsControl(c))
                        continue;
                    if (c < 0x80)
                        SBCCount++;
                    else
                        DBCCount++;
                    g.Clear(Color.White);
                    g.DrawString(c.ToString(), font, Brushes.Black, 0, 0, StringFormat.GenericTypographic);
                    int[,] m = new int[bytes, ContentSize];
                    int left = index % perLine * cell;
                    int top = index / perLine * cell;
                    index++;
                    for (int r = 0; r < ContentSize; r++)
                    {
                        for (int x = 0; x < ContentSize; x++)
                        {
                            if ((glyph.GetPixel(x, r).GetBrightness() < 0.5f) == inverted)
                                continue;
                            m[x / 8, r] |= 0x80 >> (x % 8);
                            if (sharp)
                                preview.FillRectangle(dot, left + x * DotMatrixParticleSize, top + r * DotMatrixParticleSize, DotMatrixParticleSize, DotMatrixParticleSize);
                            else
                                preview.FillEllipse(dot, left + x * DotMatrixParticleSize, top + r * DotMatrixParticleSize, DotMatrixParticleSize, DotMatrixParticleSize);
                        }
                    }
                    int[,] b = FormatConvClass.FormatConversion(makeModeWay, m, ContentSize);
                    bin.Append("/* " + c + " */\n");
                    cc.Append("/* " + c + " */\n");
                    asm.Append("; " + c + "\n");
                    for (int r = 0; r < ContentSize; r++)
                    {
                        string[] hex = new string[bytes];
                        for (int k = 0; k < bytes; k++)
                        {
                            hex[k] = b[k, r].ToString("X2");
                            StrBin = "";
                            foreach (char h in hex[k])
                                StrBin += Convert.ToString(Array.IndexOf(StrHex, h.ToString()), 2).PadLeft(4, '0');
                            bin.Append("0B" + StrBin + ",");
                            cc.Append("0x" + hex[k] + ",");
                        }
                        bin.Append("\n");
                        cc.Append("\n");
                        asm.Append("DB 0" + string.Join("H,0", hex) + "H\n");
                    }
                }
            }
            return new string[] { bin.ToString(), cc.ToString(), asm.ToString() };
        }

        private void ExtractCompleted(RunWorkerCompletedEventArgs e)
        {
            IsBackgroundWorkerBusy = false;
            timer3.Stop();
            if (e.Error != null)
            {
                ShowMessage(LogMsgType.Error, "提取失败：" + e.Error.Message);
                return;
            }
            string[] texts = (string[])e.Result;
            richTextBoxBin.Text = texts[0];
            richTextBoxHexForCC.Text = texts[1];
            richTextBoxHexForASM.Text = texts[2];
            MyPicBox.Image = GlobalBmp;
            MyPicBox.Size = GlobalBmp.Size;
            MyHSBar.Value = 0;
            MyVSBar.Value = 0;
            MainForm_Resize(this, EventArgs.Empty);
            ShowProgress(100);
            ShowMessage(LogMsgType.Normal, "共 " + (SBCCount + DBCCount) + " 个字符（半角 " + SBCCount + " 个，全角 " + DBCCount + " 个）");
        }

        /// <summary>
        /// The scroll range is the overflow of the preview over the panel, 0 when it fits.
        /// </summary>
        private void SetScrollRange(ScrollBar bar, int overflow)
        {
            overflow = Math.Max(0, overflow);
            bar.Maximum = overflow + bar.LargeChange - 1;
            bar.Enabled = overflow > 0;
            if (bar.Value > overflow)
                bar.Value = overflow;
        }

        /// <summary>
        /// Refuses while busy or with the box empty, else asks for a path and hands it to the worker
        /// that fits the chosen file type.
        /// </summary>
        private void ExportMatrix(RichTextBox box, string filter, params BackgroundWorker[] workers)
        {
            if (IsBackgroundWorkerBusy)
            {
                ShowMessage(LogMsgType.Warning, "正在处理，请稍候");
                return;
            }
            if (box.Text.Trim() == "")
            {
                ShowMessage(LogMsgType.Warning, "请先提取字模");
                return;
            }
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = filter;
            if (dialog.ShowDialog(this) == DialogResult.OK)
                StartExport(workers[dialog.FilterIndex - 1], dialog.FileName, box);
        }

        private void StartExport(BackgroundWorker worker, string path, RichTextBox box)
        {
            string text = box.Text;
            if (worker == backgroundWorkerSaveTxt)
                text = richTextBoxBin.Text.TrimEnd() + "\n\n" + richTextBoxHexForCC.Text.TrimEnd() + "\n\n" + richTextBoxHexForASM.Text.TrimEnd();
            else
                timer3.Start();
            IsBackgroundWorkerBusy = true;
            ShowProgress(0);
            worker.RunWorkerAsync(new object[] { path, text });
        }

        /// <summary>
        /// Runs on workers 3 to 7: writes the text as a C array (.h, .c) or as it is (.asm).
        /// </summary>
        private void WriteMatrixFile(DoWorkEventArgs e, bool asArray)
        {
            object[] args = (object[])e.Argument;
            string text = ((string)args[1]).Replace("\r", "").TrimEnd('\n');
            if (asArray)
                text = "const unsigned char DotMatrix[] =\n{\n" + text + "\n};";
            File.WriteAllText((string)args[0], text.Replace("\n", Environment.NewLine) + Environment.NewLine, Encoding.Default);
            e.Result = args[0];
        }

        private void ExportCompleted(RunWorkerCompletedEventArgs e)
        {
            IsBackgroundWorkerBusy = false;
            timer3.Stop();
            if (e.Error != null)
            {
                ShowMessage(LogMsgType.Error, "导出失败：" + e.Error.Message);
                return;
            }
            ShowProgress(100);
            ShowMessage(LogMsgType.Normal, "已导出 " + e.Result);
        }
        #endregion
    }
}
