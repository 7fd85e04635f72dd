/*
 * Declares the state of the main window: the menus, tabs, tree views, list views and picture
 * boxes, a table of primitive names split into groups by start offsets, flags and counters for
 * selection, logon and printing, and constants for LEDs, tree icons, sounds and private window
 * messages. Field initializers run first, and then the constructor calls InitializeComponent, so
 * every control field stays null until that call assigns it. PostMessage never calls into User32.
 * It wraps its arguments in a Message and queues it with BeginInvoke, and PostedMessage later
 * hands that Message to WndProc on the UI thread. Dispose releases the components container and
 * then disposes the base form.
 */
using System;
using System.Text;
using System.Threading;
using System.Resources;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using BriviNix.TransPort;

namespace ExpanderSASSwitch {
public partial class frmMain : System.Windows.Forms.Form
{
    #region [Instance Variables]

    /// <summary>
    /// Each control and component field from here on is null until InitializeComponent assigns it,
    /// so no field initializer in this class may refer to one of them.
    /// </summary>
    private System.Windows.Forms.MainMenu mnu;
    private System.Windows.Forms.MenuItem mnuFile;
    private System.Windows.Forms.MenuItem mnuFileExit;
    private System.Windows.Forms.MenuItem mnuFileLogon;
    private System.Windows.Forms.MenuItem mnuFileLogoff;
    private System.Windows.Forms.ToolBar toolBar;
    private System.Windows.Forms.StatusBar statusBar;
    private System.Windows.Forms.Panel pnlMain;
    private System.Windows.Forms.Panel pnlFront;
    private System.Windows.Forms.Panel pnlDisplay;
    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage pagePhyStatus;
    private System.Windows.Forms.TabPage pageEvents;
    private System.Windows.Forms.StatusBarPanel sbTime;
    private System.Windows.Forms.NotifyIcon notifyIcon;
    private System.Windows.Forms.ContextMenu ctxmnuIcon;
    private System.Windows.Forms.MenuItem ctxmnuIconRestore;
    private System.Windows.Forms.MenuItem ctxmnuIconHideWhenMinimized;
    private System.Windows.Forms.ToolBarButton tbExit;
    private System.Windows.Forms.ToolBarButton tbSep1;
    private System.Windows.Forms.ToolBarButton tbOptions;
    private System.Windows.Forms.ToolBarButton tbSep2;
    private System.Windows.Forms.ToolBarButton tbHelp;
    private System.Windows.Forms.ToolBarButton tbPrint;
    private System.Windows.Forms.MenuItem mnuHelp;
    private System.Windows.Forms.MenuItem mnuHelpAbout;
    private System.Windows.Forms.ListView lvEvents;
    private System.Windows.Forms.ColumnHeader colheadTimestamp;
    private System.Windows.Forms.ColumnHeader colheadSource;
    private System.Windows.Forms.ColumnHeader colheadDescription;
    private System.Windows.Forms.PictureBox pbSelrovo;
    private System.Windows.Forms.PictureBox pbFaceplate;
    private System.Windows.Forms.PictureBox pbPhy35;
    private System.Windows.Forms.PictureBox pbPhy34;
    private System.Windows.Forms.PictureBox pbPhy33;
    private System.Windows.Forms.PictureBox pbPhy32;
    private System.Windows.Forms.PictureBox pbPhy31;
    private System.Windows.Forms.PictureBox pbPhy30;
    private System.Windows.Forms.PictureBox pbPhy29;
    private System.Windows.Forms.PictureBox pbPhy28;
    private System.Windows.Forms.PictureBox pbPhy27;
    private System.Windows.Forms.PictureBox pbPhy26;
    private System.Windows.Forms.PictureBox pbPhy25;
    private System.Windows.Forms.PictureBox pbPhy24;
    private System.Windows.Forms.PictureBox pbPhy23;
    private System.Windows.Forms.PictureBox pbPhy22;
    private System.Windows.Forms.PictureBox pbPhy21;
    private System.Windows.Forms.PictureBox pbPhy20;
    private System.Windows.Forms.PictureBox pbPhy19;
    private System.Windows.Forms.PictureBox pbPhy18;
    private System.Windows.Forms.PictureBox pbPhy17;
    private System.Windows.Forms.PictureBox pbPhy16;
    private System.Windows.Forms.PictureBox pbPhy15;
    private System.Windows.Forms.PictureBox pbPhy14;
    private System.Windows.Forms.PictureBox pbPhy13;
    private System.Windows.Forms.PictureBox pbPhy12;
    private System.Windows.Forms.PictureBox pbPhy11;
    private System.Windows.Forms.PictureBox pbPhy10;
    private System.Windows.Forms.PictureBox pbPhy9;
    private System.Windows.Forms.PictureBox pbPhy8;
    private System.Windows.Forms.PictureBox pbPhy7;
    private System.Windows.Forms.PictureBox pbPhy6;
    private System.Windows.Forms.PictureBox pbPhy5;
    private System.Windows.Forms.PictureBox pbPhy4;
    private System.Windows.Forms.PictureBox pbPhy3;
    private System.Windows.Forms.TabPage pageExpanderSwitchStatus;
    private System.Windows.Forms.PictureBox pbPhy2;
    private System.Windows.Forms.PictureBox pbPhy1;
    private System.Windows.Forms.PictureBox pbPhy0;
    private System.Windows.Forms.PictureBox pbPort7;
    private System.Windows.Forms.PictureBox pbPort6;
    private System.Windows.Forms.PictureBox pbPort5;
    private System.Windows.Forms.PictureBox pbPort4;
    private System.Windows.Forms.PictureBox pbPort3;
    private System.Windows.Forms.PictureBox pbPort2;
    private System.Windows.Forms.PictureBox pbPort1;
    private System.Windows.Forms.PictureBox pbPort0;
    private System.Windows.Forms.Timer timer30Sec;
    private System.Windows.Forms.ContextMenu ctxmnuEvents;
    private System.Windows.Forms.MenuItem ctxmnuEventsClear;
    private System.Windows.Forms.MenuItem ctxmnuEventsPrint;
    private System.Windows.Forms.MenuItem ctxmnuEventsSep1;
    private System.Windows.Forms.ToolTip toolTip;
    private System.Windows.Forms.StatusBarPanel sbUser;
    private System.Windows.Forms.StatusBarPanel sbStatus;
    private System.Windows.Forms.ToolBarButton tbUser;
    private System.Windows.Forms.TabPage pageCLI;
    private System.Windows.Forms.TabPage pageTopology;
    private System.Windows.Forms.ImageList imagesOnOff;
    private System.Windows.Forms.TextBox txtCLI;
    private System.Windows.Forms.Splitter splitter2;
    private System.Windows.Forms.Panel pnlPhyStatusTreeView;
    private System.Windows.Forms.TreeView tvPhyStatus;
    private System.Windows.Forms.MenuItem mnuConfigure;
    private System.Windows.Forms.MenuItem mnuConfigureSwitch;
    private System.Windows.Forms.MenuItem mnuConfigurePhys;
    private System.Windows.Forms.MenuItem mnuConfigurePhyMapping;
    private System.Windows.Forms.Panel pnlTopologyLeft;
    private System.Windows.Forms.TreeView tvTopology;
    private System.Windows.Forms.Panel pnlPhyStatusRight;
    private System.Windows.Forms.ContextMenu ctxmnuCLI;
    private System.Windows.Forms.MenuItem ctxmnuCLIClear;
    private System.Windows.Forms.MenuItem ctxmnuCLISave;
    private BriviNix.TransPort.ComPort comPort;
    private System.Windows.Forms.MenuItem mnuSettings;
    private System.Windows.Forms.MenuItem mnuSettingsOptions;
    private System.Windows.Forms.MenuItem mnuView;
    private System.Windows.Forms.MenuItem mnuViewRefresh;
    private System.Windows.Forms.Timer timerEventDecoupling;
    private System.Windows.Forms.Timer timerCLIDelay;
    private System.Windows.Forms.MenuItem mnuFileSep2;
    private System.Windows.Forms.ToolBarButton tbRefresh;
    private System.Windows.Forms.MenuItem mnuLogPrintPreview;
    private System.Windows.Forms.MenuItem mnuLogPrint;
    private System.Windows.Forms.MenuItem mnuLog;
    private System.Windows.Forms.MenuItem mnuLogClear;
    private System.Windows.Forms.MenuItem mnuLogSep1;
    private System.Windows.Forms.MenuItem mnuLogLogFile;
    private System.Windows.Forms.ContextMenu ctxmnuSwitch;
    private System.Windows.Forms.MenuItem ctxmnuSwitchRefresh;
    private System.Windows.Forms.ContextMenu ctxmnuTopology;
    private System.Windows.Forms.MenuItem ctxmnuTopologyRefresh;
    private System.Windows.Forms.ContextMenu ctxmnuPhy;
    private System.Windows.Forms.MenuItem ctxmnuPhyRefresh;
    private System.Windows.Forms.MenuItem ctxmnuPhyClearErrorCounters;
    private System.Windows.Forms.MenuItem ctxmnuSwitchConfigure;
    private System.Windows.Forms.MenuItem mnuViewSwitchStatus;
    private System.Windows.Forms.MenuItem mnuViewTopology;
    private System.Windows.Forms.MenuItem mnuViewPhyStatus;
    private System.Windows.Forms.MenuItem mnuViewCLI;
    private System.Windows.Forms.MenuItem mnuViewSep1;
    private System.Windows.Forms.MenuItem mnuViewEventLog;
    private System.Windows.Forms.Splitter splitter1;
    private System.Windows.Forms.Panel pnlTopologyRight;
    private System.Windows.Forms.Panel pnlTopologyRightTop;
    private System.Windows.Forms.Label label6;
    private System.Windows.Forms.Panel pnlTopologyRightBottom;
    private System.Windows.Forms.ImageList imagesAvailablePhys;
    private System.Windows.Forms.ImageList imagesViewEdit;
    private System.Windows.Forms.ImageList imagesTabControl;
    private System.Windows.Forms.ImageList imagesTopology;
    private System.Windows.Forms.ImageList imagesToolbar;
    private System.Windows.Forms.ImageList imagesLED;
    private System.Windows.Forms.PictureBox pbOnOff;
    private System.Windows.Forms.Label lblPressLogon;
    private System.Windows.Forms.MenuItem mnuBist;
    private System.Windows.Forms.MenuItem mnuBistTx;
    private System.Windows.Forms.MenuItem mnuBistRx;
    private System.Windows.Forms.MenuItem mnuBistLoopback;
    private System.Windows.Forms.MenuItem mnuBistDuration;
    private System.Windows.Forms.MenuItem mnuBistSep1;
    private System.Windows.Forms.MenuItem mnuBistReset;
    private System.Windows.Forms.PictureBox pbSfp3;
    private System.Windows.Forms.PictureBox pbSfp2;
    private System.Windows.Forms.PictureBox pbSfp1;
    private System.Windows.Forms.PictureBox pbSfp0;
    private System.Windows.Forms.TabPage pageStatistics;
    private System.Windows.Forms.Splitter splitter3;
    private System.Windows.Forms.Panel panelStatisticsLeft;
    private System.Windows.Forms.Panel panelStatisticsRight;
    private System.Windows.Forms.TreeView tvPhyStatistics;
    private System.Windows.Forms.TabPage phyStatTabPage;
    private System.Windows.Forms.TabPage linkStatTabPage;
    private System.Windows.Forms.TabPage pcmStatTabPage;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.ComboBox cbxCounter1Src;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ComboBox cbxCounter2Src;
    private System.Windows.Forms.Label label21;
    private System.Windows.Forms.TextBox txtMaxConnTime;
    private System.Windows.Forms.Label lblCounter1Res;
    private System.Windows.Forms.Label lblCounter2Res;
    private System.Windows.Forms.Button btnOk;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.Label label17;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.ComboBox cbxPcmCounterSrc;
    private System.Windows.Forms.Button button1;
    private System.Windows.Forms.Label lblPcmBadOpenCnt;
    private System.Windows.Forms.Label lblPcmParityErrCnt;
    private System.Windows.Forms.Label lblPcmCounterRes;
    private System.Windows.Forms.MenuItem mnuConfigureStatistics;
    private System.Windows.Forms.MenuItem mnuViewStatistics;
    private System.Windows.Forms.ImageList imagesTabControl1;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.Label label23;
    private System.Windows.Forms.Label label24;
    private System.Windows.Forms.Label label25;
    private System.Windows.Forms.Label label31;
    private System.Windows.Forms.Label label19;
    private System.Windows.Forms.Label label20;
    private System.Windows.Forms.RadioButton chkIsNakPrim;
    private System.Windows.Forms.Label label22;
    private System.Windows.Forms.Label label26;
    private System.Windows.Forms.Label label27;
    private System.Windows.Forms.Label label28;
    private System.Windows.Forms.Label label29;
    private System.Windows.Forms.RadioButton chkIsClosePrim;
    private System.Windows.Forms.RadioButton chkIsBrdcstPrim;
    private System.Windows.Forms.Label label30;
    private System.Windows.Forms.Label label32;
    private System.Windows.Forms.RadioButton chkIsAlignPrim;
    private System.Windows.Forms.Label label33;
    private System.Windows.Forms.RadioButton chkIsRrdyPrim;
    private System.Windows.Forms.Label label34;
    private System.Windows.Forms.RadioButton chkIsAipPrim;
    private System.Windows.Forms.Label label35;
    private System.Windows.Forms.ComboBox cbxSelectPrim;
    private System.Windows.Forms.RadioButton chkIsOtherPrim;
    private System.Windows.Forms.RadioButton chkIsSataPrim;
    private System.Windows.Forms.RadioButton chkIsDonePrim;
    private System.Windows.Forms.RadioButton chkIsOpenPrim;
    private System.Windows.Forms.RadioButton chkIsNotifyPrim;
    private System.Windows.Forms.ContextMenu ctxmnuStat;
    private System.Windows.Forms.MenuItem ctxmnuStatRefresh;
    private System.Windows.Forms.MenuItem menuItem1;
    private System.Windows.Forms.Button btnCancel;
    private System.Windows.Forms.Button btnCancel1;
    private System.Windows.Forms.GroupBox grpbxPrimitives;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage pagePhyDisplay;
    private System.Windows.Forms.ColumnHeader colPhyNum;
    private System.Windows.Forms.ColumnHeader colEnable;
    private System.Windows.Forms.ColumnHeader colLink;
    private System.Windows.Forms.ColumnHeader colSubtractive;
    private System.Windows.Forms.ColumnHeader colNotifyEn;
    private System.Windows.Forms.ColumnHeader colNotifySent;
    private System.Windows.Forms.ColumnHeader colSpeed;
    private System.Windows.Forms.ColumnHeader colErrors;
    private System.Windows.Forms.ColumnHeader colAddress;
    private System.Windows.Forms.ListView lvPhyDisplay;
    private System.Windows.Forms.MenuItem mnuFileSave;
    private System.Windows.Forms.MenuItem mnuFileLoad;
    private System.Windows.Forms.MenuItem mnuFileEEprom;
    private System.Windows.Forms.MenuItem mnuFileClrEEprom;
    private System.Windows.Forms.MenuItem mnuHelpFile;
    private System.Windows.Forms.MenuItem mnuSettingsSwitchView;
    private System.Windows.Forms.MenuItem mnuViewPhyDisplay;
    /// <summary>
    /// Holds 36 slots, one for each of pbPhy0 through pbPhy35, so valid indexes run from 0 to 35.
    /// The initializer runs before the constructor body and only allocates the array. Every slot
    /// stays null until a control reference is stored in it, and an index outside 0–35 throws
    /// IndexOutOfRangeException.
    /// </summary>
    private System.Windows.Forms.PictureBox[] pbPhys = new System.Windows.Forms.PictureBox[36];

    public int expanderOrSwitch = 0;
    private bool phyStatisticsSet = false;

    // primitive names, grouped by primitive type...

    private string[] strPrim = new string[] {
        "AIP (Normal)", "AIP (Reserved 0)", "AIP (Reserved 1)", "AIP (Reserved 2)",
        "AIP (Reserved Waiting on Partial)", "AIP (Waiting on Connection)", "AIP (Waiting on Device)", "AIP (Waiting on Partial)",
        "ALIGN (0)", "ALIGN (1)", "ALIGN (2)", "ALIGN (3)",
        "Broadcast (Change)", "Broadcast (SES)", "Broadcast (Reserved 1)", "Broadcast (Reserved 2)",
        "Broadcast (Reserved 3)", "Broadcast (Reserved 4)", "Broadcast (Reserved Change 0)", "Broadcast (Reserved Change 1)",
        "Close (Clear Affiliation)", "Close (Normal)", "Close (Reserved 0)", "Close (Reserved 1)",
        "Notify (Enable Spinup)", "Notify (Reserved 0)", "Notify (Reserved 1)", "Notify (Reserved 2)",
        "OPEN Accept", "OPEN Reject (Bad Destination)", "OPEN Reject (Connection Rate Not Supported)", "OPEN Reject (No Destination)",
        "OPEN Reject (Pathway Blocked)", "OPEN Reject (Protocol Not Supported)", "OPEN Reject (Reserved Abandon 0)", "OPEN Reject (Reserved Abandon 1)",
        "OPEN Reject (Reserved Abandon 2)", "OPEN Reject (Reserved Abandon 3)", "OPEN Reject (Reserved Continue 0)", "OPEN Reject (Reserved Continue 1)",
        "OPEN Reject (Reserved Initialize 0)", "OPEN Reject (Reserved Initialize 1)", "OPEN Reject (Reserved Stop 0)", "OPEN Reject (Stop 1)",
        "OPEN Reject (Retry)", "OPEN Reject (STP Resources Busy)", "OPEN Reject (Wrong Destination)",
        "DONE (ACK/NAK Timeout)", "DONE (Credit Timeout)", "DONE (Normal)", "DONE (Reserved 0)",
        "DONE (Reserved 1)", "DONE (Reserved Timeout 0)", "DONE (Reserved Timeout 1)",
        "SATA_CONT", "SATA_DMAT", "SATA_EOF", "SATA_ERROR", "SATA_HOLD", "SATA_HOLDA",
        "SATA_PMACK", "SATA_PMNAK", "SATA_PMREQ_P", "SATA_PMREQ_S", "SATA_R_ERR", "SATA_R_IP",
        "SATA_R_OK", "SATA_R_RDY", "SATA_SOF", "SATA_SYNC", "SATA_WTRM", "SATA_X_RDY",
        "NAK (CRC Error)", "NAK (Reserved 0)", "NAK (Reserved 1)", "NAK (Reserved 2)",
        "RRDY (Normal)", "RRDY (Reserved 0)", "RRDY (Reserved 1)",
        "BREAK", "EOAF", "ERROR", "HARD_RESET", "SOAF", "ACK", "CREDIT_BLOCKED", "EOF", "SOF"
    };

    // start indexes of each primitive group in strPrim...

    private int AIP_INDEX = 0;
    /// <summary>
    /// Each constant is the index in strPrim where a group starts, and each group ends just before
    /// the next one. The ranges are AIP 0–7, ALIGN 8–11, Broadcast 12–19, Close 20–23, Notify
    /// 24–27, OPEN 28–46 (19 names), DONE 47–53, SATA 54–71 (18 names), NAK 72–75, RRDY 76–78 and
    /// the rest 79–87. MAX_INDEX is 87, the last valid index of the 88-entry array, not its length.
    /// Adding a name to one group means moving every later constant, and MAX_INDEX, up by one.
    /// </summary>
    private int ALIGN_INDEX = 8;
    private int BRDCST_INDEX = 12;
    private int CLS_INDEX = 20;
    private int NOTIFY_INDEX = 24;
    private int OPN_INDEX = 28;
    private int DONE_INDEX = 47;
    private int SATA_INDEX = 54;
    private int NAK_INDEX = 72;
    private int RRDY_INDEX = 76;
    private int OTHER_INDEX = 79;
    private int MAX_INDEX = 87;

    /// <summary>
    /// These views and helpers start as null. Any code that uses them must check them or assign
    /// them first, otherwise a member access throws NullReferenceException.
    /// </summary>
    private ExpanderSwitchView expanderSwitchView = null;
    private PhyView phyView = null;
    private GListBox lbAvailablePhys = null;
    private IndicatorPanel indicators = null;
    private ExpanderSwitchData expanderSwitchData = null;
    private PhyStatisticsView phystatisticsView = null;
    /// <summary>
    /// The flags start with CLI output enabled, refreshTopology and allowSetPhyParameters true, and
    /// allowSetSwitchParameters false. The two allowSet flags therefore begin in opposite states.
    /// </summary>
    private bool expanderSwitchOn = false;
    private bool cliEnabled = true;
    private bool keepCliTimerRunning = false;
    private bool refreshTopology = true;
    private bool allowSetPhyParameters = true;
    private bool allowSetSwitchParameters = false;
    /// <summary>
    /// -1 lies outside the 0–35 range of pbPhys, so it can't be taken for a real index.
    /// statisticsPhySelected below starts at 0 instead, which is already a valid index.
    /// </summary>
    private int phySelected = -1;
    private int statisticsPhySelected = 0;
    private int phyCount = 0;
    private Options options = null;
    private OptionsExp optionsexp = null;
    /// <summary>
    /// Stays null until an array is assigned, and indexing it before then throws.
    /// </summary>
    private int[] expanderSwitchPhyOptions = null;
    private int expanderSwitchOptions = 0;
    private int logonFlag = 0;
    /// <summary>
    /// A PrintDocument raises PrintPage once for each page, so the position reached in the log and
    /// the page number have to live in fields between calls. They start at 0. If a second print or
    /// preview runs without setting them back to 0, it starts where the previous one stopped.
    /// </summary>
    private int currentPrintEntry = 0;
    private int currentPrintPage = 0;
    /// <summary>
    /// sbCLI and sbEvent collect text across many calls. They are created once with the form and
    /// keep everything appended until their Length is set to 0.
    /// </summary>
    private System.Text.StringBuilder sbCLI = new System.Text.StringBuilder();
    private bool eventInProgress = false;
    private System.Text.StringBuilder sbEvent = new System.Text.StringBuilder();
    /// <summary>
    /// Evaluated once, before the constructor body runs, so it refers to the assembly that contains
    /// frmMain.
    /// </summary>
    private System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
    /// <summary>
    /// ArrayList stores its items as object, so a reader must cast each element back to its real
    /// type. A wrong cast fails at run time, not at compile time.
    /// </summary>
    private System.Collections.ArrayList phyEvents = new System.Collections.ArrayList();
    private bool warningTempEvent = false;
    private bool failureTempEvent = false;
    private System.Collections.ArrayList availableSerialPorts = new System.Collections.ArrayList();

    // PlaySound options & sound files...

    private uint SND_FILENAME = 0x00020000;
    /// <summary>
    /// These are PlaySound flags. SND_FILENAME makes pszSound a file name, and SND_ASYNC makes the
    /// call return at once while the sound plays. SND_LOOP repeats the sound until the next
    /// PlaySound call and needs SND_ASYNC with it. SND_FILENAME | SND_ASYNC is 0x00020001.
    /// </summary>
    private uint SND_ASYNC = 0x0001;
    private uint SND_LOOP = 0x0008;
    /// <summary>
    /// Each name ends with an explicit \0 because PlaySound reads pszSound as a null-terminated
    /// string. A char array made from one of these strings carries that terminator, while a char[]
    /// gets none of its own. The names have no directory, so Windows resolves them relative to its
    /// search rules for sound files.
    /// </summary>
    private string soundStartup = "Startup.wav\0";
    private string soundShutdown = "Shutdown.wav\0";
    private string soundTempAlert = "TempAlert.wav\0";
    private string soundLogon = "Logon.wav\0";
    #endregion

    #region [Windows API Functions]

    /// <summary>
    /// The Win32 SetFocus gives keyboard focus to the window whose handle is passed. It returns the
    /// handle that had focus before, or IntPtr.Zero if none did or if the call failed.
    /// </summary>
    [DllImport("User32.dll")]
    private static extern IntPtr SetFocus(IntPtr hWnd);

    /// <summary>
    /// PostMessage queues the message and returns without waiting for it to be handled. It returns
    /// nonzero on success. The message is queued to this form's own WndProc with BeginInvoke, which
    /// works alike on Windows and under Mono, where User32's PostMessage does not exist.
    /// </summary>
    public int PostMessage(
    IntPtr hWnd,      // handle to destination window
    int Msg,  // message
    int wParam,  // first message parameter
    int lParam   // second message parameter
    )
    {
        // BeginInvoke needs this form's window handle to exist and throws if the handle has not
        // been created yet. It returns at once, and WndProc sees the message later, once the UI
        // thread processes its queue. wParam and lParam widen from int to IntPtr. The method
        // returns 1 whether or not the message is ever handled.
        BeginInvoke(new PostedMessageHandler(PostedMessage), new object[] { Message.Create(hWnd, Msg, (IntPtr)wParam, (IntPtr)lParam) });
        return 1;
    }

    /// <summary>
    /// The delegate type that BeginInvoke calls to deliver a queued Message to PostedMessage.
    /// </summary>
    private delegate void PostedMessageHandler(Message m);

    /// <summary>
    /// Runs on the UI thread. It passes the Message to WndProc by reference, the same way a message
    /// from the window's own queue arrives. It is therefore handled with the other window messages
    /// rather than inside the caller of PostMessage.
    /// </summary>
    private void PostedMessage(Message m)
    {
        WndProc(ref m);
    }

    /// <summary>
    /// PlaySound returns nonzero on success and zero on failure, for example when the file can't be
    /// found. hmod is only read when the sound comes from a resource, so IntPtr.Zero is enough when
    /// a file name is passed.
    /// </summary>
    [System.Runtime.InteropServices.DllImport("Winmm.dll")]
    public static extern int PlaySound(
    char[] pszSound,  // sound file name
    IntPtr hmod,  // handle to executable-file module
    uint fdwSound  // sound options
    );

    #endregion

    #region [Constants & Enums]

    // GUI version number...
        
    public const string GUI_VERSION = "1.0.7";

    private const string REQUIRED_FW_ID = "VSC7154"; // required version of VSC7154 embedded application...
        
    // event IDs...
    // NOTE: these event IDs must match the same event IDs in the ALPTask & PLPTask...

    private const int WM_SWITCH_EVENT = 0x0480;     // 1152
    /// <summary>
    /// Both IDs are above WM_USER (0x0400): 0x0480 is WM_USER + 0x80 and 0x0481 is WM_USER + 0x81.
    /// This keeps them apart from system-defined messages. They travel through PostMessage above to
    /// WndProc.
    /// </summary>
    private const int WM_PHY_EVENT    = 0x0481;     // 1153
        
    private const int SWITCH_STATUS_EVENT = 17;
    private const int PHY_STATUS_EVENT    = 18;

    // switch status event types...

    private const int SWITCH_STATUS_EVENT_REBOOT        = 1;    // reboot status - indicates switch restarted...
    private const int SWITCH_STATUS_EVENT_WARNING_TEMP  = 2;    // warning temperature exceeded...
    private const int SWITCH_STATUS_EVENT_FAILURE_TEMP  = 3;    // failure temperature exceeded...

    // treeview node indexes for icon images...
    
    private const int ndxSasSwitch = 0;
    /// <summary>
    /// These are ImageIndex positions for tree nodes. An image list used with them needs at least
    /// five images so that ndxNoDevice, which is 4, resolves. Reordering that list changes which
    /// icon each kind of node shows.
    /// </summary>
    private const int ndxHba       = 1;
    private const int ndxExpander  = 2;
    private const int ndxDrive     = 3;
    private const int ndxNoDevice  = 4;

    // LED on/off values...
    
    private const int ledRedOn  = 1;
    /// <summary>
    /// Each off value is ledAllOn with the matching on value's bit cleared: 15 &amp; ~1 = 14 for
    /// red, 15 &amp; ~2 = 13 for yellow and 15 &amp; ~8 = 7 for green.
    /// </summary>
    private const int ledRedOff = 14;
    private const int ledYellowOn = 2;
    private const int ledYellowOff = 13;
    private const int ledGreenOn  = 8;
    private const int ledGreenOff = 7;
        
    /// <summary>
    /// 15 has all four low bits set (1 | 2 | 4 | 8), and 0 has none set. No named colour uses bit
    /// 4.
    /// </summary>
    private const int ledAllOn  = 15;
    private const int ledAllOff = 0;

    // statistics counter source indexes (cbxCounter1Src and cbxCounter2Src)...

    private const int counterSourcePrimitiveMatch    = 14;
    /// <summary>
    /// These are item positions in the two counter-source combo boxes, not codes of their own.
    /// Inserting or removing an item before position 14 in those lists moves the primitive-match
    /// and max-connection-time entries away from these numbers.
    /// </summary>
    private const int counterSourceMaxConnectionTime = 15;

    private string _fwVersion;

    #endregion

    /// <summary>
    /// A container for components that the form itself must dispose. It can stay null when no such
    /// component is created, which is why Dispose checks it.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// By the time this body runs, the field initializers have already allocated pbPhys, the
    /// StringBuilders and the ArrayLists and captured the assembly. InitializeComponent then
    /// creates the controls and assigns them.
    /// </summary>
    public frmMain()
    {
        //
        // Required for Windows Form Designer support
        //
        InitializeComponent();
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
        // Managed components are released only when disposing is true, that is, on an explicit
        // Dispose rather than from a finalizer.
        if( disposing )
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        // Always called, whatever disposing is, so the base form releases its window handle and
        // its child controls.
        base.Dispose( disposing );
    }   

}
}
