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
        }

        #region
        /// <summary>
        /// Static and private, so it touches no instance state and is callable only from inside
        /// MainForm.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddSecurityControll2File(string o) {
        }

        /// <summary>
        /// 添加对目录文件夹的权限访问
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddSecurityControll2Folder(string o) {
        }

        /// <summary>
        /// A Form raises Load once, before the window is first shown, so one-time setup placed here
        /// runs after the constructor but before the user sees the form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Load(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer3_Tick(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveSettings() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ReadSetttings() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RefreshAuthorizedStated() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RegisteredOrNot() {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonCreate_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParameterReset() {
        }

        /// <summary>
        /// Public, so another form holding this MainForm can call it with an int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void getMakeModeWay(int o) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemHelp_Click(object o, EventArgs p) {
        }

        /// <summary>
        /// FormClosingEventArgs carries Cancel and CloseReason, and setting Cancel to true keeps
        /// the window open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_FormClosing(object o, FormClosingEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemExit_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemAbout_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemOfficialWebsite_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemForum_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemRegister_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenRegisteredForm() {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemColorINV_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportBinMatrix_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportHexMatrixForCC_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonClearBinMatrix_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClearHexForCC_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonAbout_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonHelp_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonWebsite_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonForum_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnImportingToStringTextBox_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnBrowseFilePath_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonFontSetting_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonImportingToStringTextBox_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportBinMatrixToCFile_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportBinMatrixToHeaderFile_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportHexMatrixToCFile_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportHexMatrixToHeaderFile_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonSaveMatrixForCharOrString_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonEffectPreviewShapeSetup_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonMakeModeWay_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonFont_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void buttonCreatePath_Click(object o, EventArgs p) {
        }

        /// <summary>
        /// Being static, this method has no this reference. It can reach only static state, such as
        /// sharp, or an instance passed to it some other way.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void getEffectPreviewShapeSet(bool o) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemMakeModeWay_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemFont_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemEffectPreviewShapeSetup_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemImportingToStringTextBox_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemSaveMatrixForCharOrString_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportBinMatrixToHeaderFile_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportBinMatrixToCFile_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportHexMatrixToHeaderFile_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportHexMatrixToCFile_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOppositeCreate_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemOpenCalc_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToolStripMenuItemOpenNotepad_Click(object o, EventArgs p) {
        }

        /// <summary>
        /// ScrollEventArgs also gives the ScrollEventType. Scroll fires repeatedly while the thumb
        /// is dragged and once more with EndScroll.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyVSBar_Scroll(object o, ScrollEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MyHSBar_Scroll(object o, ScrollEventArgs p) {
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it must not touch controls directly. It reports
        /// progress through the worker and places its result in DoWorkEventArgs.Result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerSaveTxt_DoWork(object o, DoWorkEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerSaveTxt_ProgressChanged(object o, ProgressChangedEventArgs p) {
        }

        /// <summary>
        /// Raised on the starting thread after DoWork ends. An exception thrown in DoWork is not
        /// rethrown but arrives here in Error, and reading Result while Error is set throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerSaveTxt_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker1_DoWork(object o, DoWorkEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker1_ProgressChanged(object o, ProgressChangedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker1_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnOppositeCreatePath_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnClearHexForASM_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnExportHexForASM_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 提取字符串字模ToolStripMenuItem_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 提取文件字模ToolStripMenuItem_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 反色提取字符串字模ToolStripMenuItem_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 反色提取文件字模ToolStripMenuItem_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButton1_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButton2_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonOppositeCreatePath_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonColorINV_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripMenuItemExportHexForASM_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripButtonExportHexForASM_Click(object o, EventArgs p) {
        }

        /// <summary>
        /// Raised on the UI thread at the timer's Interval, and only while the timer is Enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer1_Tick(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripStatusLabel4_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker2_DoWork(object o, DoWorkEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker2_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripStatusLabel5_Click(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker3_DoWork(object o, DoWorkEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker4_DoWork(object o, DoWorkEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker5_DoWork(object o, DoWorkEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker6_DoWork(object o, DoWorkEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker7_DoWork(object o, DoWorkEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker3_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker4_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker6_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker5_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorker7_RunWorkerCompleted(object o, RunWorkerCompletedEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MainForm_Resize(object o, EventArgs p) {
        }

        /// <summary>
        /// PaintEventArgs.Graphics is valid only for the duration of this handler and must not be
        /// stored for later drawing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripStatusLabel4_Paint(object o, PaintEventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timer2_Tick(object o, EventArgs p) {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void linkLabel1_LinkClicked(object o, LinkLabelLinkClickedEventArgs p) {
        }

        /// <summary>
        /// Follows the Dispose(bool) pattern of Form. The argument is true when reached through
        /// Dispose() and false when reached from a finalizer, in which case other managed objects
        /// must not be touched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool o) {
        }

        /// <summary>
        /// Called from the instance constructor in the usual Windows Forms layout. Controls and
        /// handlers set up here exist only after it returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent() {
        }
        #endregion
    }
}
