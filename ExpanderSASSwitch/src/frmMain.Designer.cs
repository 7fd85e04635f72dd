using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support. The images come from files embedded under the
		/// "SASProduct." manifest names. pnlFront with its pictures, pageStatistics with its three
		/// pages and the two statistics menu items are created here but parented by the code that
		/// shows them (AddSwitchFrontPanel, GetExpanderSwitchStatus). mnuConfigureSwitch and
		/// mnuViewSwitchStatus get their Click handlers at logon.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.comPort = new BriviNix.TransPort.ComPort(this.components);
			this.mnu = new System.Windows.Forms.MainMenu(this.components);
			this.mnuFile = new System.Windows.Forms.MenuItem();
			this.mnuFileLogon = new System.Windows.Forms.MenuItem();
			this.mnuFileLogoff = new System.Windows.Forms.MenuItem();
			this.mnuFileSave = new System.Windows.Forms.MenuItem();
			this.mnuFileLoad = new System.Windows.Forms.MenuItem();
			this.mnuFileEEprom = new System.Windows.Forms.MenuItem();
			this.mnuFileClrEEprom = new System.Windows.Forms.MenuItem();
			this.mnuFileSep2 = new System.Windows.Forms.MenuItem();
			this.mnuFileExit = new System.Windows.Forms.MenuItem();
			this.mnuConfigure = new System.Windows.Forms.MenuItem();
			this.mnuConfigureSwitch = new System.Windows.Forms.MenuItem();
			this.mnuConfigurePhys = new System.Windows.Forms.MenuItem();
			this.mnuConfigurePhyMapping = new System.Windows.Forms.MenuItem();
			this.mnuView = new System.Windows.Forms.MenuItem();
			this.mnuViewSwitchStatus = new System.Windows.Forms.MenuItem();
			this.mnuViewTopology = new System.Windows.Forms.MenuItem();
			this.mnuViewPhyStatus = new System.Windows.Forms.MenuItem();
			this.mnuViewPhyDisplay = new System.Windows.Forms.MenuItem();
			this.mnuViewCLI = new System.Windows.Forms.MenuItem();
			this.mnuViewEventLog = new System.Windows.Forms.MenuItem();
			this.mnuViewSep1 = new System.Windows.Forms.MenuItem();
			this.mnuViewRefresh = new System.Windows.Forms.MenuItem();
			this.mnuLog = new System.Windows.Forms.MenuItem();
			this.mnuLogPrintPreview = new System.Windows.Forms.MenuItem();
			this.mnuLogPrint = new System.Windows.Forms.MenuItem();
			this.mnuLogClear = new System.Windows.Forms.MenuItem();
			this.mnuLogSep1 = new System.Windows.Forms.MenuItem();
			this.mnuLogLogFile = new System.Windows.Forms.MenuItem();
			this.mnuBist = new System.Windows.Forms.MenuItem();
			this.mnuBistTx = new System.Windows.Forms.MenuItem();
			this.mnuBistRx = new System.Windows.Forms.MenuItem();
			this.mnuBistLoopback = new System.Windows.Forms.MenuItem();
			this.mnuBistDuration = new System.Windows.Forms.MenuItem();
			this.mnuBistSep1 = new System.Windows.Forms.MenuItem();
			this.mnuBistReset = new System.Windows.Forms.MenuItem();
			this.mnuSettings = new System.Windows.Forms.MenuItem();
			this.mnuSettingsOptions = new System.Windows.Forms.MenuItem();
			this.mnuSettingsSwitchView = new System.Windows.Forms.MenuItem();
			this.mnuHelp = new System.Windows.Forms.MenuItem();
			this.mnuHelpFile = new System.Windows.Forms.MenuItem();
			this.mnuHelpAbout = new System.Windows.Forms.MenuItem();
			this.mnuConfigureStatistics = new System.Windows.Forms.MenuItem();
			this.mnuViewStatistics = new System.Windows.Forms.MenuItem();
			this.ctxmnuIcon = new System.Windows.Forms.ContextMenu();
			this.ctxmnuIconRestore = new System.Windows.Forms.MenuItem();
			this.ctxmnuIconHideWhenMinimized = new System.Windows.Forms.MenuItem();
			this.ctxmnuEvents = new System.Windows.Forms.ContextMenu();
			this.ctxmnuEventsClear = new System.Windows.Forms.MenuItem();
			this.ctxmnuEventsSep1 = new System.Windows.Forms.MenuItem();
			this.ctxmnuEventsPrint = new System.Windows.Forms.MenuItem();
			this.ctxmnuCLI = new System.Windows.Forms.ContextMenu();
			this.ctxmnuCLIClear = new System.Windows.Forms.MenuItem();
			this.ctxmnuCLISave = new System.Windows.Forms.MenuItem();
			this.ctxmnuSwitch = new System.Windows.Forms.ContextMenu();
			this.ctxmnuSwitchRefresh = new System.Windows.Forms.MenuItem();
			this.ctxmnuSwitchConfigure = new System.Windows.Forms.MenuItem();
			this.ctxmnuTopology = new System.Windows.Forms.ContextMenu();
			this.ctxmnuTopologyRefresh = new System.Windows.Forms.MenuItem();
			this.ctxmnuPhy = new System.Windows.Forms.ContextMenu();
			this.ctxmnuPhyRefresh = new System.Windows.Forms.MenuItem();
			this.ctxmnuPhyClearErrorCounters = new System.Windows.Forms.MenuItem();
			this.ctxmnuStat = new System.Windows.Forms.ContextMenu();
			this.ctxmnuStatRefresh = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.toolBar = new System.Windows.Forms.ToolBar();
			this.tbUser = new System.Windows.Forms.ToolBarButton();
			this.tbSep1 = new System.Windows.Forms.ToolBarButton();
			this.tbOptions = new System.Windows.Forms.ToolBarButton();
			this.tbRefresh = new System.Windows.Forms.ToolBarButton();
			this.tbPrint = new System.Windows.Forms.ToolBarButton();
			this.tbSep2 = new System.Windows.Forms.ToolBarButton();
			this.tbHelp = new System.Windows.Forms.ToolBarButton();
			this.tbExit = new System.Windows.Forms.ToolBarButton();
			this.imagesToolbar = new System.Windows.Forms.ImageList(this.components);
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.sbStatus = new System.Windows.Forms.StatusBarPanel();
			this.sbUser = new System.Windows.Forms.StatusBarPanel();
			this.sbTime = new System.Windows.Forms.StatusBarPanel();
			this.pnlMain = new System.Windows.Forms.Panel();
			this.pnlFront = new System.Windows.Forms.Panel();
			this.pnlDisplay = new System.Windows.Forms.Panel();
			this.pbFaceplate = new System.Windows.Forms.PictureBox();
			this.pbOnOff = new System.Windows.Forms.PictureBox();
			this.pbSfp0 = new System.Windows.Forms.PictureBox();
			this.pbSfp1 = new System.Windows.Forms.PictureBox();
			this.pbSfp2 = new System.Windows.Forms.PictureBox();
			this.pbSfp3 = new System.Windows.Forms.PictureBox();
			this.pbPort0 = new System.Windows.Forms.PictureBox();
			this.pbPort1 = new System.Windows.Forms.PictureBox();
			this.pbPort2 = new System.Windows.Forms.PictureBox();
			this.pbPort3 = new System.Windows.Forms.PictureBox();
			this.pbPort4 = new System.Windows.Forms.PictureBox();
			this.pbPort5 = new System.Windows.Forms.PictureBox();
			this.pbPort6 = new System.Windows.Forms.PictureBox();
			this.pbPort7 = new System.Windows.Forms.PictureBox();
			this.pbPhy0 = new System.Windows.Forms.PictureBox();
			this.pbPhy1 = new System.Windows.Forms.PictureBox();
			this.pbPhy2 = new System.Windows.Forms.PictureBox();
			this.pbPhy3 = new System.Windows.Forms.PictureBox();
			this.pbPhy4 = new System.Windows.Forms.PictureBox();
			this.pbPhy5 = new System.Windows.Forms.PictureBox();
			this.pbPhy6 = new System.Windows.Forms.PictureBox();
			this.pbPhy7 = new System.Windows.Forms.PictureBox();
			this.pbPhy8 = new System.Windows.Forms.PictureBox();
			this.pbPhy9 = new System.Windows.Forms.PictureBox();
			this.pbPhy10 = new System.Windows.Forms.PictureBox();
			this.pbPhy11 = new System.Windows.Forms.PictureBox();
			this.pbPhy12 = new System.Windows.Forms.PictureBox();
			this.pbPhy13 = new System.Windows.Forms.PictureBox();
			this.pbPhy14 = new System.Windows.Forms.PictureBox();
			this.pbPhy15 = new System.Windows.Forms.PictureBox();
			this.pbPhy16 = new System.Windows.Forms.PictureBox();
			this.pbPhy17 = new System.Windows.Forms.PictureBox();
			this.pbPhy18 = new System.Windows.Forms.PictureBox();
			this.pbPhy19 = new System.Windows.Forms.PictureBox();
			this.pbPhy20 = new System.Windows.Forms.PictureBox();
			this.pbPhy21 = new System.Windows.Forms.PictureBox();
			this.pbPhy22 = new System.Windows.Forms.PictureBox();
			this.pbPhy23 = new System.Windows.Forms.PictureBox();
			this.pbPhy24 = new System.Windows.Forms.PictureBox();
			this.pbPhy25 = new System.Windows.Forms.PictureBox();
			this.pbPhy26 = new System.Windows.Forms.PictureBox();
			this.pbPhy27 = new System.Windows.Forms.PictureBox();
			this.pbPhy28 = new System.Windows.Forms.PictureBox();
			this.pbPhy29 = new System.Windows.Forms.PictureBox();
			this.pbPhy30 = new System.Windows.Forms.PictureBox();
			this.pbPhy31 = new System.Windows.Forms.PictureBox();
			this.pbPhy32 = new System.Windows.Forms.PictureBox();
			this.pbPhy33 = new System.Windows.Forms.PictureBox();
			this.pbPhy34 = new System.Windows.Forms.PictureBox();
			this.pbPhy35 = new System.Windows.Forms.PictureBox();
			this.pbSelrovo = new System.Windows.Forms.PictureBox();
			this.lblPressLogon = new System.Windows.Forms.Label();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.pageExpanderSwitchStatus = new System.Windows.Forms.TabPage();
			this.pageTopology = new System.Windows.Forms.TabPage();
			this.pagePhyStatus = new System.Windows.Forms.TabPage();
			this.pageStatistics = new System.Windows.Forms.TabPage();
			this.pagePhyDisplay = new System.Windows.Forms.TabPage();
			this.pageCLI = new System.Windows.Forms.TabPage();
			this.pageEvents = new System.Windows.Forms.TabPage();
			this.pnlTopologyLeft = new System.Windows.Forms.Panel();
			this.pnlTopologyRight = new System.Windows.Forms.Panel();
			this.pnlTopologyRightTop = new System.Windows.Forms.Panel();
			this.pnlTopologyRightBottom = new System.Windows.Forms.Panel();
			this.tvTopology = new System.Windows.Forms.TreeView();
			this.splitter1 = new System.Windows.Forms.Splitter();
			this.label6 = new System.Windows.Forms.Label();
			this.pnlPhyStatusTreeView = new System.Windows.Forms.Panel();
			this.pnlPhyStatusRight = new System.Windows.Forms.Panel();
			this.tvPhyStatus = new System.Windows.Forms.TreeView();
			this.splitter2 = new System.Windows.Forms.Splitter();
			this.panelStatisticsLeft = new System.Windows.Forms.Panel();
			this.panelStatisticsRight = new System.Windows.Forms.Panel();
			this.tvPhyStatistics = new System.Windows.Forms.TreeView();
			this.splitter3 = new System.Windows.Forms.Splitter();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.phyStatTabPage = new System.Windows.Forms.TabPage();
			this.linkStatTabPage = new System.Windows.Forms.TabPage();
			this.pcmStatTabPage = new System.Windows.Forms.TabPage();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.btnCancel1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label25 = new System.Windows.Forms.Label();
			this.label26 = new System.Windows.Forms.Label();
			this.label27 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label32 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lblCounter1Res = new System.Windows.Forms.Label();
			this.lblCounter2Res = new System.Windows.Forms.Label();
			this.lblPcmBadOpenCnt = new System.Windows.Forms.Label();
			this.lblPcmParityErrCnt = new System.Windows.Forms.Label();
			this.lblPcmCounterRes = new System.Windows.Forms.Label();
			this.cbxCounter1Src = new System.Windows.Forms.ComboBox();
			this.cbxCounter2Src = new System.Windows.Forms.ComboBox();
			this.cbxSelectPrim = new System.Windows.Forms.ComboBox();
			this.cbxPcmCounterSrc = new System.Windows.Forms.ComboBox();
			this.txtMaxConnTime = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.grpbxPrimitives = new System.Windows.Forms.GroupBox();
			this.chkIsAipPrim = new System.Windows.Forms.RadioButton();
			this.chkIsAlignPrim = new System.Windows.Forms.RadioButton();
			this.chkIsBrdcstPrim = new System.Windows.Forms.RadioButton();
			this.chkIsClosePrim = new System.Windows.Forms.RadioButton();
			this.chkIsNotifyPrim = new System.Windows.Forms.RadioButton();
			this.chkIsOpenPrim = new System.Windows.Forms.RadioButton();
			this.chkIsDonePrim = new System.Windows.Forms.RadioButton();
			this.chkIsSataPrim = new System.Windows.Forms.RadioButton();
			this.chkIsNakPrim = new System.Windows.Forms.RadioButton();
			this.chkIsRrdyPrim = new System.Windows.Forms.RadioButton();
			this.chkIsOtherPrim = new System.Windows.Forms.RadioButton();
			this.lvPhyDisplay = new System.Windows.Forms.ListView();
			this.colPhyNum = new System.Windows.Forms.ColumnHeader();
			this.colEnable = new System.Windows.Forms.ColumnHeader();
			this.colLink = new System.Windows.Forms.ColumnHeader();
			this.colSubtractive = new System.Windows.Forms.ColumnHeader();
			this.colNotifyEn = new System.Windows.Forms.ColumnHeader();
			this.colNotifySent = new System.Windows.Forms.ColumnHeader();
			this.colSpeed = new System.Windows.Forms.ColumnHeader();
			this.colErrors = new System.Windows.Forms.ColumnHeader();
			this.colAddress = new System.Windows.Forms.ColumnHeader();
			this.txtCLI = new System.Windows.Forms.TextBox();
			this.lvEvents = new System.Windows.Forms.ListView();
			this.colheadTimestamp = new System.Windows.Forms.ColumnHeader();
			this.colheadSource = new System.Windows.Forms.ColumnHeader();
			this.colheadDescription = new System.Windows.Forms.ColumnHeader();
			this.imagesLED = new System.Windows.Forms.ImageList(this.components);
			this.imagesOnOff = new System.Windows.Forms.ImageList(this.components);
			this.imagesTopology = new System.Windows.Forms.ImageList(this.components);
			this.imagesViewEdit = new System.Windows.Forms.ImageList(this.components);
			this.imagesAvailablePhys = new System.Windows.Forms.ImageList(this.components);
			this.imagesTabControl = new System.Windows.Forms.ImageList(this.components);
			this.imagesTabControl1 = new System.Windows.Forms.ImageList(this.components);
			this.timer30Sec = new System.Windows.Forms.Timer(this.components);
			this.timerEventDecoupling = new System.Windows.Forms.Timer(this.components);
			this.timerCLIDelay = new System.Windows.Forms.Timer(this.components);
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			((System.ComponentModel.ISupportInitialize)(this.sbStatus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sbTime)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFaceplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbOnOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSfp0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSfp1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSfp2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSfp3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy0)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy16)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy18)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy19)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy20)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy21)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy22)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy23)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy25)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy26)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy27)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy28)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy29)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy30)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy31)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy32)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy33)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy34)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy35)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSelrovo)).BeginInit();
			this.pnlMain.SuspendLayout();
			this.pnlFront.SuspendLayout();
			this.pnlDisplay.SuspendLayout();
			this.tabControl.SuspendLayout();
			this.pageExpanderSwitchStatus.SuspendLayout();
			this.pageTopology.SuspendLayout();
			this.pagePhyStatus.SuspendLayout();
			this.pageStatistics.SuspendLayout();
			this.pagePhyDisplay.SuspendLayout();
			this.pageCLI.SuspendLayout();
			this.pageEvents.SuspendLayout();
			this.pnlTopologyLeft.SuspendLayout();
			this.pnlTopologyRight.SuspendLayout();
			this.pnlTopologyRightTop.SuspendLayout();
			this.pnlPhyStatusTreeView.SuspendLayout();
			this.panelStatisticsLeft.SuspendLayout();
			this.panelStatisticsRight.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.linkStatTabPage.SuspendLayout();
			this.pcmStatTabPage.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.grpbxPrimitives.SuspendLayout();
			this.SuspendLayout();
			// 
			// mnu
			// 
			this.mnu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuFile,
				this.mnuConfigure,
				this.mnuView,
				this.mnuLog,
				this.mnuBist,
				this.mnuSettings,
				this.mnuHelp});
			// 
			// mnuFile
			// 
			this.mnuFile.Index = 0;
			this.mnuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuFileLogon,
				this.mnuFileLogoff,
				this.mnuFileSave,
				this.mnuFileLoad,
				this.mnuFileEEprom,
				this.mnuFileClrEEprom,
				this.mnuFileSep2,
				this.mnuFileExit});
			this.mnuFile.Text = "&File";
			// 
			// mnuFileLogon
			// 
			this.mnuFileLogon.Index = 0;
			this.mnuFileLogon.Text = "&Logon";
			this.mnuFileLogon.Click += new System.EventHandler(this.mnuFileLogon_Click);
			// 
			// mnuFileLogoff
			// 
			this.mnuFileLogoff.Index = 1;
			this.mnuFileLogoff.Text = "Log&off";
			this.mnuFileLogoff.Click += new System.EventHandler(this.mnuFileLogoff_Click);
			// 
			// mnuFileSave
			// 
			this.mnuFileSave.Index = 2;
			this.mnuFileSave.Text = "&Save Configuration to File";
			this.mnuFileSave.Click += new System.EventHandler(this.mnuSaveToFile_Click);
			// 
			// mnuFileLoad
			// 
			this.mnuFileLoad.Index = 3;
			this.mnuFileLoad.Text = "&Load Configuration from File";
			this.mnuFileLoad.Click += new System.EventHandler(this.mnuLoadFromFile_Click);
			// 
			// mnuFileEEprom
			// 
			this.mnuFileEEprom.Index = 4;
			this.mnuFileEEprom.Text = "Save to &EEPROM";
			this.mnuFileEEprom.Click += new System.EventHandler(this.mnuSaveToEEPROM_Click);
			// 
			// mnuFileClrEEprom
			// 
			this.mnuFileClrEEprom.Index = 5;
			this.mnuFileClrEEprom.Text = "&Clear EEPROM";
			this.mnuFileClrEEprom.Click += new System.EventHandler(this.mnuClearEEPROM_Click);
			// 
			// mnuFileSep2
			// 
			this.mnuFileSep2.Index = 6;
			this.mnuFileSep2.Text = "-";
			// 
			// mnuFileExit
			// 
			this.mnuFileExit.Index = 7;
			this.mnuFileExit.Text = "E&xit";
			this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
			// 
			// mnuConfigure
			// 
			this.mnuConfigure.Index = 1;
			this.mnuConfigure.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuConfigureSwitch,
				this.mnuConfigurePhys,
				this.mnuConfigurePhyMapping});
			this.mnuConfigure.Text = "&Configure";
			// 
			// mnuConfigureSwitch
			// 
			this.mnuConfigureSwitch.Index = 0;
			this.mnuConfigureSwitch.Text = "&Switch...";
			// 
			// mnuConfigurePhys
			// 
			this.mnuConfigurePhys.Index = 1;
			this.mnuConfigurePhys.Text = "&PHYs...";
			this.mnuConfigurePhys.Click += new System.EventHandler(this.mnuConfigurePhys_Click);
			// 
			// mnuConfigurePhyMapping
			// 
			this.mnuConfigurePhyMapping.Index = 2;
			this.mnuConfigurePhyMapping.Text = "PHY &Mapping...";
			this.mnuConfigurePhyMapping.Visible = false;
			// 
			// mnuView
			// 
			this.mnuView.Index = 2;
			this.mnuView.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuViewSwitchStatus,
				this.mnuViewTopology,
				this.mnuViewPhyStatus,
				this.mnuViewPhyDisplay,
				this.mnuViewCLI,
				this.mnuViewEventLog,
				this.mnuViewSep1,
				this.mnuViewRefresh});
			this.mnuView.Text = "&View";
			// 
			// mnuViewSwitchStatus
			// 
			this.mnuViewSwitchStatus.Index = 0;
			this.mnuViewSwitchStatus.Text = "&Switch Status";
			// 
			// mnuViewTopology
			// 
			this.mnuViewTopology.Index = 1;
			this.mnuViewTopology.Text = "&Topology";
			this.mnuViewTopology.Click += new System.EventHandler(this.mnuViewTopology_Click);
			// 
			// mnuViewPhyStatus
			// 
			this.mnuViewPhyStatus.Index = 2;
			this.mnuViewPhyStatus.Text = "&PHY Status";
			this.mnuViewPhyStatus.Click += new System.EventHandler(this.mnuViewPhyStatus_Click);
			// 
			// mnuViewPhyDisplay
			// 
			this.mnuViewPhyDisplay.Index = 3;
			this.mnuViewPhyDisplay.Text = "PHY &Display";
			this.mnuViewPhyDisplay.Click += new System.EventHandler(this.mnuViewPhyDisplay_Click);
			// 
			// mnuViewCLI
			// 
			this.mnuViewCLI.Index = 4;
			this.mnuViewCLI.Text = "&Command Line Interface";
			this.mnuViewCLI.Click += new System.EventHandler(this.mnuViewCLI_Click);
			// 
			// mnuViewEventLog
			// 
			this.mnuViewEventLog.Index = 5;
			this.mnuViewEventLog.Text = "&Event Log";
			this.mnuViewEventLog.Click += new System.EventHandler(this.mnuViewEventLog_Click);
			// 
			// mnuViewSep1
			// 
			this.mnuViewSep1.Index = 6;
			this.mnuViewSep1.Text = "-";
			// 
			// mnuViewRefresh
			// 
			this.mnuViewRefresh.Index = 7;
			this.mnuViewRefresh.Shortcut = System.Windows.Forms.Shortcut.F5;
			this.mnuViewRefresh.Text = "&Refresh";
			this.mnuViewRefresh.Click += new System.EventHandler(this.mnuViewRefresh_Click);
			// 
			// mnuLog
			// 
			this.mnuLog.Index = 3;
			this.mnuLog.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuLogPrintPreview,
				this.mnuLogPrint,
				this.mnuLogClear,
				this.mnuLogSep1,
				this.mnuLogLogFile});
			this.mnuLog.Text = "&Log";
			// 
			// mnuLogPrintPreview
			// 
			this.mnuLogPrintPreview.Index = 0;
			this.mnuLogPrintPreview.Text = "Print Pre&view...";
			this.mnuLogPrintPreview.Click += new System.EventHandler(this.mnuLogPrintPreview_Click);
			// 
			// mnuLogPrint
			// 
			this.mnuLogPrint.Index = 1;
			this.mnuLogPrint.Text = "&Print...";
			this.mnuLogPrint.Click += new System.EventHandler(this.mnuLogPrint_Click);
			// 
			// mnuLogClear
			// 
			this.mnuLogClear.Index = 2;
			this.mnuLogClear.Text = "&Clear";
			this.mnuLogClear.Click += new System.EventHandler(this.mnuLogClear_Click);
			// 
			// mnuLogSep1
			// 
			this.mnuLogSep1.Index = 3;
			this.mnuLogSep1.Text = "-";
			// 
			// mnuLogLogFile
			// 
			this.mnuLogLogFile.Index = 4;
			this.mnuLogLogFile.Text = "&Log File...";
			this.mnuLogLogFile.Click += new System.EventHandler(this.mnuLogLogFile_Click);
			// 
			// mnuBist
			// 
			this.mnuBist.Index = 4;
			this.mnuBist.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuBistTx,
				this.mnuBistRx,
				this.mnuBistLoopback,
				this.mnuBistDuration,
				this.mnuBistSep1,
				this.mnuBistReset});
			this.mnuBist.Text = "&BIST";
			// 
			// mnuBistTx
			// 
			this.mnuBistTx.Index = 0;
			this.mnuBistTx.Text = "&Transmit...";
			this.mnuBistTx.Click += new System.EventHandler(this.mnuBistTx_Click);
			// 
			// mnuBistRx
			// 
			this.mnuBistRx.Index = 1;
			this.mnuBistRx.Text = "&Receive...";
			this.mnuBistRx.Click += new System.EventHandler(this.mnuBistRx_Click);
			// 
			// mnuBistLoopback
			// 
			this.mnuBistLoopback.Index = 2;
			this.mnuBistLoopback.Text = "&Loopback...";
			this.mnuBistLoopback.Click += new System.EventHandler(this.mnuBistLoopback_Click);
			// 
			// mnuBistDuration
			// 
			this.mnuBistDuration.Index = 3;
			this.mnuBistDuration.Text = "&Duration...";
			this.mnuBistDuration.Click += new System.EventHandler(this.mnuBistDuration_Click);
			// 
			// mnuBistSep1
			// 
			this.mnuBistSep1.Index = 4;
			this.mnuBistSep1.Text = "-";
			// 
			// mnuBistReset
			// 
			this.mnuBistReset.Index = 5;
			this.mnuBistReset.Text = "R&eset...";
			this.mnuBistReset.Click += new System.EventHandler(this.mnuBistReset_Click);
			// 
			// mnuSettings
			// 
			this.mnuSettings.Index = 5;
			this.mnuSettings.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuSettingsOptions,
				this.mnuSettingsSwitchView});
			this.mnuSettings.Text = "&Settings";
			// 
			// mnuSettingsOptions
			// 
			this.mnuSettingsOptions.Index = 0;
			this.mnuSettingsOptions.Text = "&Options...";
			this.mnuSettingsOptions.Click += new System.EventHandler(this.mnuSettingsOptions_Click);
			// 
			// mnuSettingsSwitchView
			// 
			this.mnuSettingsSwitchView.Index = 1;
			this.mnuSettingsSwitchView.Text = "Switch &View...";
			this.mnuSettingsSwitchView.Click += new System.EventHandler(this.mnuSettingsSwitchView_Click);
			// 
			// mnuHelp
			// 
			this.mnuHelp.Index = 6;
			this.mnuHelp.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.mnuHelpFile,
				this.mnuHelpAbout});
			this.mnuHelp.Text = "&Help";
			// 
			// mnuHelpFile
			// 
			this.mnuHelpFile.Index = 0;
			this.mnuHelpFile.Text = "&Help File";
			this.mnuHelpFile.Click += new System.EventHandler(this.mnuHelpFile_Click);
			// 
			// mnuHelpAbout
			// 
			this.mnuHelpAbout.Index = 1;
			this.mnuHelpAbout.Text = "&About...";
			this.mnuHelpAbout.Click += new System.EventHandler(this.mnuHelpAbout_Click);
			// 
			// mnuConfigureStatistics
			// 
			this.mnuConfigureStatistics.Text = "S&tatistics...";
			this.mnuConfigureStatistics.Click += new System.EventHandler(this.mnuConfigureStatistics_Click);
			// 
			// mnuViewStatistics
			// 
			this.mnuViewStatistics.Text = "St&atistics";
			this.mnuViewStatistics.Click += new System.EventHandler(this.mnuViewStatistics_Click);
			// 
			// ctxmnuIcon
			// 
			this.ctxmnuIcon.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxmnuIconRestore,
				this.ctxmnuIconHideWhenMinimized});
			// 
			// ctxmnuIconRestore
			// 
			this.ctxmnuIconRestore.Index = 0;
			this.ctxmnuIconRestore.Text = "&Restore";
			this.ctxmnuIconRestore.Click += new System.EventHandler(this.ctxmnuIconRestore_Click);
			// 
			// ctxmnuIconHideWhenMinimized
			// 
			this.ctxmnuIconHideWhenMinimized.Index = 1;
			this.ctxmnuIconHideWhenMinimized.Text = "&Hide When Minimized";
			this.ctxmnuIconHideWhenMinimized.Click += new System.EventHandler(this.ctxmnuIconHideWhenMinimized_Click);
			// 
			// ctxmnuEvents
			// 
			this.ctxmnuEvents.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxmnuEventsClear,
				this.ctxmnuEventsSep1,
				this.ctxmnuEventsPrint});
			// 
			// ctxmnuEventsClear
			// 
			this.ctxmnuEventsClear.Index = 0;
			this.ctxmnuEventsClear.Text = "&Clear";
			this.ctxmnuEventsClear.Click += new System.EventHandler(this.ctxmnuEventsClear_Click);
			// 
			// ctxmnuEventsSep1
			// 
			this.ctxmnuEventsSep1.Index = 1;
			this.ctxmnuEventsSep1.Text = "-";
			// 
			// ctxmnuEventsPrint
			// 
			this.ctxmnuEventsPrint.Index = 2;
			this.ctxmnuEventsPrint.Text = "&Print...";
			this.ctxmnuEventsPrint.Click += new System.EventHandler(this.ctxmnuEventsPrint_Click);
			// 
			// ctxmnuCLI
			// 
			this.ctxmnuCLI.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxmnuCLIClear,
				this.ctxmnuCLISave});
			// 
			// ctxmnuCLIClear
			// 
			this.ctxmnuCLIClear.Index = 0;
			this.ctxmnuCLIClear.Text = "&Clear";
			this.ctxmnuCLIClear.Click += new System.EventHandler(this.ctxmnuCLIClear_Click);
			// 
			// ctxmnuCLISave
			// 
			this.ctxmnuCLISave.Index = 1;
			this.ctxmnuCLISave.Text = "&Save As Text...";
			this.ctxmnuCLISave.Click += new System.EventHandler(this.ctxmnuCLISave_Click);
			// 
			// ctxmnuSwitch
			// 
			this.ctxmnuSwitch.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxmnuSwitchRefresh,
				this.ctxmnuSwitchConfigure});
			// 
			// ctxmnuSwitchRefresh
			// 
			this.ctxmnuSwitchRefresh.Index = 0;
			this.ctxmnuSwitchRefresh.Text = "&Refresh";
			this.ctxmnuSwitchRefresh.Click += new System.EventHandler(this.ctxmnuSwitchRefresh_Click);
			// 
			// ctxmnuSwitchConfigure
			// 
			this.ctxmnuSwitchConfigure.Index = 1;
			this.ctxmnuSwitchConfigure.Text = "&Configure...";
			this.ctxmnuSwitchConfigure.Click += new System.EventHandler(this.ctxmnuSwitchConfigure_Click);
			// 
			// ctxmnuTopology
			// 
			this.ctxmnuTopology.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxmnuTopologyRefresh});
			// 
			// ctxmnuTopologyRefresh
			// 
			this.ctxmnuTopologyRefresh.Index = 0;
			this.ctxmnuTopologyRefresh.Text = "&Refresh";
			this.ctxmnuTopologyRefresh.Click += new System.EventHandler(this.ctxmnuTopologyRefresh_Click);
			// 
			// ctxmnuPhy
			// 
			this.ctxmnuPhy.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxmnuPhyRefresh,
				this.ctxmnuPhyClearErrorCounters});
			// 
			// ctxmnuPhyRefresh
			// 
			this.ctxmnuPhyRefresh.Index = 0;
			this.ctxmnuPhyRefresh.Text = "&Refresh";
			this.ctxmnuPhyRefresh.Click += new System.EventHandler(this.ctxmnuPhyRefresh_Click);
			// 
			// ctxmnuPhyClearErrorCounters
			// 
			this.ctxmnuPhyClearErrorCounters.Index = 1;
			this.ctxmnuPhyClearErrorCounters.Text = "&Clear Error Counters";
			this.ctxmnuPhyClearErrorCounters.Visible = false;
			// 
			// ctxmnuStat
			// 
			this.ctxmnuStat.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.ctxmnuStatRefresh});
			// 
			// ctxmnuStatRefresh
			// 
			this.ctxmnuStatRefresh.Index = 0;
			this.ctxmnuStatRefresh.Text = "&Refresh";
			this.ctxmnuStatRefresh.Click += new System.EventHandler(this.ctxmnuStatRefresh_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "-";
			// 
			// toolBar
			// 
			this.toolBar.Appearance = System.Windows.Forms.ToolBarAppearance.Flat;
			this.toolBar.Buttons.AddRange(new System.Windows.Forms.ToolBarButton[] {
				this.tbUser,
				this.tbSep1,
				this.tbOptions,
				this.tbRefresh,
				this.tbPrint,
				this.tbSep2,
				this.tbHelp,
				this.tbExit});
			this.toolBar.DropDownArrows = true;
			this.toolBar.ImageList = this.imagesToolbar;
			this.toolBar.Location = new System.Drawing.Point(0, 0);
			this.toolBar.Name = "toolBar";
			this.toolBar.ShowToolTips = true;
			this.toolBar.Size = new System.Drawing.Size(744, 42);
			this.toolBar.TabIndex = 0;
			this.toolBar.TextAlign = System.Windows.Forms.ToolBarTextAlign.Right;
			this.toolBar.ButtonClick += new System.Windows.Forms.ToolBarButtonClickEventHandler(this.toolBar_ButtonClick);
			// 
			// tbUser
			// 
			this.tbUser.ImageIndex = 0;
			this.tbUser.Text = "User";
			this.tbUser.ToolTipText = "Logon";
			// 
			// tbSep1
			// 
			this.tbSep1.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbOptions
			// 
			this.tbOptions.ImageIndex = 1;
			this.tbOptions.Text = "Options";
			this.tbOptions.ToolTipText = "Options";
			// 
			// tbRefresh
			// 
			this.tbRefresh.ImageIndex = 2;
			this.tbRefresh.Text = "Refresh";
			this.tbRefresh.ToolTipText = "Refresh";
			// 
			// tbPrint
			// 
			this.tbPrint.ImageIndex = 3;
			this.tbPrint.Text = "Print";
			this.tbPrint.ToolTipText = "Print Event Log";
			// 
			// tbSep2
			// 
			this.tbSep2.Style = System.Windows.Forms.ToolBarButtonStyle.Separator;
			// 
			// tbHelp
			// 
			this.tbHelp.ImageIndex = 4;
			this.tbHelp.Text = "About";
			this.tbHelp.ToolTipText = "About";
			// 
			// tbExit
			// 
			this.tbExit.ImageIndex = 5;
			this.tbExit.Text = "Exit";
			this.tbExit.ToolTipText = "Exit";
			// 
			// imagesToolbar
			// 
			this.imagesToolbar.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesToolbar.ImageSize = new System.Drawing.Size(16, 16);
			this.imagesToolbar.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesToolbar.Images.AddStrip(new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Toolbar.png")));
			// 
			// imagesLED
			// 
			this.imagesLED.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesLED.ImageSize = new System.Drawing.Size(12, 8);
			this.imagesLED.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesLED.Images.AddStrip(new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.LED.png")));
			// 
			// imagesOnOff
			// 
			this.imagesOnOff.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesOnOff.ImageSize = new System.Drawing.Size(12, 12);
			this.imagesOnOff.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesOnOff.Images.AddStrip(new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.OnOff.png")));
			// 
			// imagesTopology
			// 
			this.imagesTopology.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesTopology.ImageSize = new System.Drawing.Size(16, 16);
			this.imagesTopology.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesTopology.Images.AddStrip(new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Topology.png")));
			// 
			// imagesViewEdit
			// 
			this.imagesViewEdit.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesViewEdit.ImageSize = new System.Drawing.Size(16, 16);
			this.imagesViewEdit.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesViewEdit.Images.AddStrip(new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.ViewEdit.png")));
			// 
			// imagesAvailablePhys
			// 
			this.imagesAvailablePhys.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesAvailablePhys.ImageSize = new System.Drawing.Size(16, 16);
			this.imagesAvailablePhys.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesAvailablePhys.Images.AddStrip(new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.AvailablePhys.png")));
			// 
			// imagesTabControl
			// 
			this.imagesTabControl.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesTabControl.ImageSize = new System.Drawing.Size(16, 16);
			this.imagesTabControl.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesTabControl.Images.AddStrip(new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.TabControl.png")));
			// 
			// imagesTabControl1
			// 
			this.imagesTabControl1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
			this.imagesTabControl1.ImageSize = new System.Drawing.Size(16, 16);
			this.imagesTabControl1.TransparentColor = System.Drawing.Color.Transparent;
			this.imagesTabControl1.Images.AddStrip(new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.TabControl1.png")));
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 620);
			this.statusBar.Name = "statusBar";
			this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
				this.sbStatus,
				this.sbUser,
				this.sbTime});
			this.statusBar.ShowPanels = true;
			this.statusBar.Size = new System.Drawing.Size(744, 22);
			this.statusBar.TabIndex = 3;
			// 
			// sbStatus
			// 
			this.sbStatus.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
			this.sbStatus.Width = 480;
			// 
			// sbUser
			// 
			this.sbUser.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.sbUser.Text = " Not Logged On ";
			this.sbUser.Width = 140;
			// 
			// sbTime
			// 
			this.sbTime.Alignment = System.Windows.Forms.HorizontalAlignment.Center;
			this.sbTime.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
			this.sbTime.Width = 80;
			// 
			// pnlMain
			// 
			this.pnlMain.AutoSize = true;
			this.pnlMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.pnlMain.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlMain.Location = new System.Drawing.Point(0, 42);
			this.pnlMain.Name = "pnlMain";
			this.pnlMain.Size = new System.Drawing.Size(744, 0);
			this.pnlMain.TabIndex = 1;
			// 
			// pnlFront
			// 
			this.pnlFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlFront.Location = new System.Drawing.Point(0, 0);
			this.pnlFront.Name = "pnlFront";
			this.pnlFront.Size = new System.Drawing.Size(744, 96);
			this.pnlFront.TabIndex = 0;
			// 
			// pbFaceplate
			// 
			this.pbFaceplate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbFaceplate.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Faceplate.png"));
			this.pbFaceplate.Name = "pbFaceplate";
			this.pbFaceplate.TabStop = false;
			this.pbFaceplate.Click += new System.EventHandler(this.pbFaceplate_Click);
			// 
			// pbOnOff
			// 
			this.pbOnOff.Location = new System.Drawing.Point(722, 8);
			this.pbOnOff.Name = "pbOnOff";
			this.pbOnOff.Size = new System.Drawing.Size(12, 12);
			this.pbOnOff.TabStop = false;
			// 
			// pbSfp0
			// 
			this.pbSfp0.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Sfp.png"));
			this.pbSfp0.Location = new System.Drawing.Point(606, 44);
			this.pbSfp0.Name = "pbSfp0";
			this.pbSfp0.Size = new System.Drawing.Size(24, 40);
			this.pbSfp0.TabStop = false;
			// 
			// pbSfp1
			// 
			this.pbSfp1.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Sfp.png"));
			this.pbSfp1.Location = new System.Drawing.Point(636, 44);
			this.pbSfp1.Name = "pbSfp1";
			this.pbSfp1.Size = new System.Drawing.Size(24, 40);
			this.pbSfp1.TabStop = false;
			// 
			// pbSfp2
			// 
			this.pbSfp2.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Sfp.png"));
			this.pbSfp2.Location = new System.Drawing.Point(666, 44);
			this.pbSfp2.Name = "pbSfp2";
			this.pbSfp2.Size = new System.Drawing.Size(24, 40);
			this.pbSfp2.TabStop = false;
			// 
			// pbSfp3
			// 
			this.pbSfp3.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Sfp.png"));
			this.pbSfp3.Location = new System.Drawing.Point(696, 44);
			this.pbSfp3.Name = "pbSfp3";
			this.pbSfp3.Size = new System.Drawing.Size(24, 40);
			this.pbSfp3.TabStop = false;
			// 
			// pbPort0
			// 
			this.pbPort0.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Port.png"));
			this.pbPort0.Location = new System.Drawing.Point(14, 44);
			this.pbPort0.Name = "pbPort0";
			this.pbPort0.Size = new System.Drawing.Size(64, 40);
			this.pbPort0.TabStop = false;
			// 
			// pbPort1
			// 
			this.pbPort1.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Port.png"));
			this.pbPort1.Location = new System.Drawing.Point(88, 44);
			this.pbPort1.Name = "pbPort1";
			this.pbPort1.Size = new System.Drawing.Size(64, 40);
			this.pbPort1.TabStop = false;
			// 
			// pbPort2
			// 
			this.pbPort2.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Port.png"));
			this.pbPort2.Location = new System.Drawing.Point(162, 44);
			this.pbPort2.Name = "pbPort2";
			this.pbPort2.Size = new System.Drawing.Size(64, 40);
			this.pbPort2.TabStop = false;
			// 
			// pbPort3
			// 
			this.pbPort3.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Port.png"));
			this.pbPort3.Location = new System.Drawing.Point(236, 44);
			this.pbPort3.Name = "pbPort3";
			this.pbPort3.Size = new System.Drawing.Size(64, 40);
			this.pbPort3.TabStop = false;
			// 
			// pbPort4
			// 
			this.pbPort4.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Port.png"));
			this.pbPort4.Location = new System.Drawing.Point(310, 44);
			this.pbPort4.Name = "pbPort4";
			this.pbPort4.Size = new System.Drawing.Size(64, 40);
			this.pbPort4.TabStop = false;
			// 
			// pbPort5
			// 
			this.pbPort5.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Port.png"));
			this.pbPort5.Location = new System.Drawing.Point(384, 44);
			this.pbPort5.Name = "pbPort5";
			this.pbPort5.Size = new System.Drawing.Size(64, 40);
			this.pbPort5.TabStop = false;
			// 
			// pbPort6
			// 
			this.pbPort6.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Port.png"));
			this.pbPort6.Location = new System.Drawing.Point(458, 44);
			this.pbPort6.Name = "pbPort6";
			this.pbPort6.Size = new System.Drawing.Size(64, 40);
			this.pbPort6.TabStop = false;
			// 
			// pbPort7
			// 
			this.pbPort7.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Port.png"));
			this.pbPort7.Location = new System.Drawing.Point(532, 44);
			this.pbPort7.Name = "pbPort7";
			this.pbPort7.Size = new System.Drawing.Size(64, 40);
			this.pbPort7.TabStop = false;
			// 
			// pbPhy0
			// 
			this.pbPhy0.Location = new System.Drawing.Point(18, 30);
			this.pbPhy0.Name = "pbPhy0";
			this.pbPhy0.Size = new System.Drawing.Size(12, 8);
			this.pbPhy0.TabStop = false;
			this.pbPhy0.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy1
			// 
			this.pbPhy1.Location = new System.Drawing.Point(33, 30);
			this.pbPhy1.Name = "pbPhy1";
			this.pbPhy1.Size = new System.Drawing.Size(12, 8);
			this.pbPhy1.TabStop = false;
			this.pbPhy1.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy2
			// 
			this.pbPhy2.Location = new System.Drawing.Point(48, 30);
			this.pbPhy2.Name = "pbPhy2";
			this.pbPhy2.Size = new System.Drawing.Size(12, 8);
			this.pbPhy2.TabStop = false;
			this.pbPhy2.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy3
			// 
			this.pbPhy3.Location = new System.Drawing.Point(63, 30);
			this.pbPhy3.Name = "pbPhy3";
			this.pbPhy3.Size = new System.Drawing.Size(12, 8);
			this.pbPhy3.TabStop = false;
			this.pbPhy3.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy4
			// 
			this.pbPhy4.Location = new System.Drawing.Point(92, 30);
			this.pbPhy4.Name = "pbPhy4";
			this.pbPhy4.Size = new System.Drawing.Size(12, 8);
			this.pbPhy4.TabStop = false;
			this.pbPhy4.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy5
			// 
			this.pbPhy5.Location = new System.Drawing.Point(107, 30);
			this.pbPhy5.Name = "pbPhy5";
			this.pbPhy5.Size = new System.Drawing.Size(12, 8);
			this.pbPhy5.TabStop = false;
			this.pbPhy5.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy6
			// 
			this.pbPhy6.Location = new System.Drawing.Point(122, 30);
			this.pbPhy6.Name = "pbPhy6";
			this.pbPhy6.Size = new System.Drawing.Size(12, 8);
			this.pbPhy6.TabStop = false;
			this.pbPhy6.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy7
			// 
			this.pbPhy7.Location = new System.Drawing.Point(137, 30);
			this.pbPhy7.Name = "pbPhy7";
			this.pbPhy7.Size = new System.Drawing.Size(12, 8);
			this.pbPhy7.TabStop = false;
			this.pbPhy7.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy8
			// 
			this.pbPhy8.Location = new System.Drawing.Point(166, 30);
			this.pbPhy8.Name = "pbPhy8";
			this.pbPhy8.Size = new System.Drawing.Size(12, 8);
			this.pbPhy8.TabStop = false;
			this.pbPhy8.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy9
			// 
			this.pbPhy9.Location = new System.Drawing.Point(181, 30);
			this.pbPhy9.Name = "pbPhy9";
			this.pbPhy9.Size = new System.Drawing.Size(12, 8);
			this.pbPhy9.TabStop = false;
			this.pbPhy9.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy10
			// 
			this.pbPhy10.Location = new System.Drawing.Point(196, 30);
			this.pbPhy10.Name = "pbPhy10";
			this.pbPhy10.Size = new System.Drawing.Size(12, 8);
			this.pbPhy10.TabStop = false;
			this.pbPhy10.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy11
			// 
			this.pbPhy11.Location = new System.Drawing.Point(211, 30);
			this.pbPhy11.Name = "pbPhy11";
			this.pbPhy11.Size = new System.Drawing.Size(12, 8);
			this.pbPhy11.TabStop = false;
			this.pbPhy11.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy12
			// 
			this.pbPhy12.Location = new System.Drawing.Point(240, 30);
			this.pbPhy12.Name = "pbPhy12";
			this.pbPhy12.Size = new System.Drawing.Size(12, 8);
			this.pbPhy12.TabStop = false;
			this.pbPhy12.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy13
			// 
			this.pbPhy13.Location = new System.Drawing.Point(255, 30);
			this.pbPhy13.Name = "pbPhy13";
			this.pbPhy13.Size = new System.Drawing.Size(12, 8);
			this.pbPhy13.TabStop = false;
			this.pbPhy13.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy14
			// 
			this.pbPhy14.Location = new System.Drawing.Point(270, 30);
			this.pbPhy14.Name = "pbPhy14";
			this.pbPhy14.Size = new System.Drawing.Size(12, 8);
			this.pbPhy14.TabStop = false;
			this.pbPhy14.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy15
			// 
			this.pbPhy15.Location = new System.Drawing.Point(285, 30);
			this.pbPhy15.Name = "pbPhy15";
			this.pbPhy15.Size = new System.Drawing.Size(12, 8);
			this.pbPhy15.TabStop = false;
			this.pbPhy15.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy16
			// 
			this.pbPhy16.Location = new System.Drawing.Point(314, 30);
			this.pbPhy16.Name = "pbPhy16";
			this.pbPhy16.Size = new System.Drawing.Size(12, 8);
			this.pbPhy16.TabStop = false;
			this.pbPhy16.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy17
			// 
			this.pbPhy17.Location = new System.Drawing.Point(329, 30);
			this.pbPhy17.Name = "pbPhy17";
			this.pbPhy17.Size = new System.Drawing.Size(12, 8);
			this.pbPhy17.TabStop = false;
			this.pbPhy17.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy18
			// 
			this.pbPhy18.Location = new System.Drawing.Point(344, 30);
			this.pbPhy18.Name = "pbPhy18";
			this.pbPhy18.Size = new System.Drawing.Size(12, 8);
			this.pbPhy18.TabStop = false;
			this.pbPhy18.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy19
			// 
			this.pbPhy19.Location = new System.Drawing.Point(359, 30);
			this.pbPhy19.Name = "pbPhy19";
			this.pbPhy19.Size = new System.Drawing.Size(12, 8);
			this.pbPhy19.TabStop = false;
			this.pbPhy19.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy20
			// 
			this.pbPhy20.Location = new System.Drawing.Point(388, 30);
			this.pbPhy20.Name = "pbPhy20";
			this.pbPhy20.Size = new System.Drawing.Size(12, 8);
			this.pbPhy20.TabStop = false;
			this.pbPhy20.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy21
			// 
			this.pbPhy21.Location = new System.Drawing.Point(403, 30);
			this.pbPhy21.Name = "pbPhy21";
			this.pbPhy21.Size = new System.Drawing.Size(12, 8);
			this.pbPhy21.TabStop = false;
			this.pbPhy21.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy22
			// 
			this.pbPhy22.Location = new System.Drawing.Point(418, 30);
			this.pbPhy22.Name = "pbPhy22";
			this.pbPhy22.Size = new System.Drawing.Size(12, 8);
			this.pbPhy22.TabStop = false;
			this.pbPhy22.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy23
			// 
			this.pbPhy23.Location = new System.Drawing.Point(433, 30);
			this.pbPhy23.Name = "pbPhy23";
			this.pbPhy23.Size = new System.Drawing.Size(12, 8);
			this.pbPhy23.TabStop = false;
			this.pbPhy23.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy24
			// 
			this.pbPhy24.Location = new System.Drawing.Point(462, 30);
			this.pbPhy24.Name = "pbPhy24";
			this.pbPhy24.Size = new System.Drawing.Size(12, 8);
			this.pbPhy24.TabStop = false;
			this.pbPhy24.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy25
			// 
			this.pbPhy25.Location = new System.Drawing.Point(477, 30);
			this.pbPhy25.Name = "pbPhy25";
			this.pbPhy25.Size = new System.Drawing.Size(12, 8);
			this.pbPhy25.TabStop = false;
			this.pbPhy25.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy26
			// 
			this.pbPhy26.Location = new System.Drawing.Point(492, 30);
			this.pbPhy26.Name = "pbPhy26";
			this.pbPhy26.Size = new System.Drawing.Size(12, 8);
			this.pbPhy26.TabStop = false;
			this.pbPhy26.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy27
			// 
			this.pbPhy27.Location = new System.Drawing.Point(507, 30);
			this.pbPhy27.Name = "pbPhy27";
			this.pbPhy27.Size = new System.Drawing.Size(12, 8);
			this.pbPhy27.TabStop = false;
			this.pbPhy27.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy28
			// 
			this.pbPhy28.Location = new System.Drawing.Point(536, 30);
			this.pbPhy28.Name = "pbPhy28";
			this.pbPhy28.Size = new System.Drawing.Size(12, 8);
			this.pbPhy28.TabStop = false;
			this.pbPhy28.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy29
			// 
			this.pbPhy29.Location = new System.Drawing.Point(551, 30);
			this.pbPhy29.Name = "pbPhy29";
			this.pbPhy29.Size = new System.Drawing.Size(12, 8);
			this.pbPhy29.TabStop = false;
			this.pbPhy29.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy30
			// 
			this.pbPhy30.Location = new System.Drawing.Point(566, 30);
			this.pbPhy30.Name = "pbPhy30";
			this.pbPhy30.Size = new System.Drawing.Size(12, 8);
			this.pbPhy30.TabStop = false;
			this.pbPhy30.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy31
			// 
			this.pbPhy31.Location = new System.Drawing.Point(581, 30);
			this.pbPhy31.Name = "pbPhy31";
			this.pbPhy31.Size = new System.Drawing.Size(12, 8);
			this.pbPhy31.TabStop = false;
			this.pbPhy31.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy32
			// 
			this.pbPhy32.Location = new System.Drawing.Point(612, 30);
			this.pbPhy32.Name = "pbPhy32";
			this.pbPhy32.Size = new System.Drawing.Size(12, 8);
			this.pbPhy32.TabStop = false;
			this.pbPhy32.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy33
			// 
			this.pbPhy33.Location = new System.Drawing.Point(642, 30);
			this.pbPhy33.Name = "pbPhy33";
			this.pbPhy33.Size = new System.Drawing.Size(12, 8);
			this.pbPhy33.TabStop = false;
			this.pbPhy33.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy34
			// 
			this.pbPhy34.Location = new System.Drawing.Point(672, 30);
			this.pbPhy34.Name = "pbPhy34";
			this.pbPhy34.Size = new System.Drawing.Size(12, 8);
			this.pbPhy34.TabStop = false;
			this.pbPhy34.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pbPhy35
			// 
			this.pbPhy35.Location = new System.Drawing.Point(702, 30);
			this.pbPhy35.Name = "pbPhy35";
			this.pbPhy35.Size = new System.Drawing.Size(12, 8);
			this.pbPhy35.TabStop = false;
			this.pbPhy35.Click += new System.EventHandler(this.pbPhy_Click);
			// 
			// pnlDisplay
			// 
			this.pnlDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlDisplay.Location = new System.Drawing.Point(0, 42);
			this.pnlDisplay.Name = "pnlDisplay";
			this.pnlDisplay.Size = new System.Drawing.Size(744, 578);
			this.pnlDisplay.TabIndex = 2;
			// 
			// pbSelrovo
			// 
			this.pbSelrovo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbSelrovo.Image = new System.Drawing.Bitmap(this.assembly.GetManifestResourceStream("SASProduct.Logo.png"));
			this.pbSelrovo.Location = new System.Drawing.Point(292, 200);
			this.pbSelrovo.Name = "pbSelrovo";
			this.pbSelrovo.Size = new System.Drawing.Size(160, 48);
			this.pbSelrovo.TabStop = false;
			this.pbSelrovo.Click += new System.EventHandler(this.pbSelrovo_Click);
			// 
			// lblPressLogon
			// 
			this.lblPressLogon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblPressLogon.Location = new System.Drawing.Point(172, 260);
			this.lblPressLogon.Name = "lblPressLogon";
			this.lblPressLogon.Size = new System.Drawing.Size(400, 24);
			this.lblPressLogon.TabIndex = 1;
			this.lblPressLogon.Text = "Press Logon to connect to the SAS switch or expander.";
			// 
			// tabControl
			// 
			this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl.ImageList = this.imagesTabControl;
			this.tabControl.Location = new System.Drawing.Point(0, 0);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(744, 578);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// pageExpanderSwitchStatus
			// 
			this.pageExpanderSwitchStatus.ImageIndex = 0;
			this.pageExpanderSwitchStatus.Location = new System.Drawing.Point(4, 23);
			this.pageExpanderSwitchStatus.Name = "pageExpanderSwitchStatus";
			this.pageExpanderSwitchStatus.Size = new System.Drawing.Size(736, 551);
			this.pageExpanderSwitchStatus.TabIndex = 0;
			this.pageExpanderSwitchStatus.Text = "Switch Status";
			// 
			// pageTopology
			// 
			this.pageTopology.ImageIndex = 1;
			this.pageTopology.Location = new System.Drawing.Point(4, 23);
			this.pageTopology.Name = "pageTopology";
			this.pageTopology.Size = new System.Drawing.Size(736, 551);
			this.pageTopology.TabIndex = 1;
			this.pageTopology.Text = "Topology";
			// 
			// pagePhyStatus
			// 
			this.pagePhyStatus.ImageIndex = 2;
			this.pagePhyStatus.Location = new System.Drawing.Point(4, 23);
			this.pagePhyStatus.Name = "pagePhyStatus";
			this.pagePhyStatus.Size = new System.Drawing.Size(736, 551);
			this.pagePhyStatus.TabIndex = 2;
			this.pagePhyStatus.Text = "PHY Status";
			// 
			// pageStatistics
			// 
			this.pageStatistics.ImageIndex = 3;
			this.pageStatistics.Location = new System.Drawing.Point(4, 23);
			this.pageStatistics.Name = "pageStatistics";
			this.pageStatistics.Size = new System.Drawing.Size(736, 551);
			this.pageStatistics.TabIndex = 3;
			this.pageStatistics.Text = "Statistics";
			// 
			// pagePhyDisplay
			// 
			this.pagePhyDisplay.ImageIndex = 4;
			this.pagePhyDisplay.Location = new System.Drawing.Point(4, 23);
			this.pagePhyDisplay.Name = "pagePhyDisplay";
			this.pagePhyDisplay.Size = new System.Drawing.Size(736, 551);
			this.pagePhyDisplay.TabIndex = 4;
			this.pagePhyDisplay.Text = "PHY Display";
			// 
			// pageCLI
			// 
			this.pageCLI.ImageIndex = 5;
			this.pageCLI.Location = new System.Drawing.Point(4, 23);
			this.pageCLI.Name = "pageCLI";
			this.pageCLI.Size = new System.Drawing.Size(736, 551);
			this.pageCLI.TabIndex = 5;
			this.pageCLI.Text = "CLI";
			// 
			// pageEvents
			// 
			this.pageEvents.ImageIndex = 6;
			this.pageEvents.Location = new System.Drawing.Point(4, 23);
			this.pageEvents.Name = "pageEvents";
			this.pageEvents.Size = new System.Drawing.Size(736, 551);
			this.pageEvents.TabIndex = 6;
			this.pageEvents.Text = "Event Log";
			// 
			// pnlTopologyLeft
			// 
			this.pnlTopologyLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlTopologyLeft.Name = "pnlTopologyLeft";
			this.pnlTopologyLeft.Size = new System.Drawing.Size(470, 551);
			this.pnlTopologyLeft.TabIndex = 0;
			// 
			// tvTopology
			// 
			this.tvTopology.ContextMenu = this.ctxmnuTopology;
			this.tvTopology.HideSelection = false;
			this.tvTopology.ImageList = this.imagesTopology;
			this.tvTopology.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvTopology.Name = "tvTopology";
			this.tvTopology.TabIndex = 0;
			this.tvTopology.DoubleClick += new System.EventHandler(this.tvTopology_DoubleClick);
			// 
			// splitter1
			// 
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Left;
			this.splitter1.Location = new System.Drawing.Point(470, 0);
			this.splitter1.Name = "splitter1";
			this.splitter1.Size = new System.Drawing.Size(3, 551);
			this.splitter1.TabIndex = 1;
			// 
			// pnlTopologyRight
			// 
			this.pnlTopologyRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTopologyRight.Name = "pnlTopologyRight";
			this.pnlTopologyRight.TabIndex = 2;
			// 
			// pnlTopologyRightTop
			// 
			this.pnlTopologyRightTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlTopologyRightTop.Name = "pnlTopologyRightTop";
			this.pnlTopologyRightTop.Size = new System.Drawing.Size(263, 24);
			this.pnlTopologyRightTop.TabIndex = 0;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(4, 4);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(200, 18);
			this.label6.TabIndex = 0;
			this.label6.Text = "Available PHYs";
			// 
			// pnlTopologyRightBottom
			// 
			this.pnlTopologyRightBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlTopologyRightBottom.Name = "pnlTopologyRightBottom";
			this.pnlTopologyRightBottom.TabIndex = 1;
			// 
			// pnlPhyStatusTreeView
			// 
			this.pnlPhyStatusTreeView.Dock = System.Windows.Forms.DockStyle.Left;
			this.pnlPhyStatusTreeView.Name = "pnlPhyStatusTreeView";
			this.pnlPhyStatusTreeView.Size = new System.Drawing.Size(120, 551);
			this.pnlPhyStatusTreeView.TabIndex = 0;
			// 
			// tvPhyStatus
			// 
			this.tvPhyStatus.HideSelection = false;
			this.tvPhyStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvPhyStatus.Name = "tvPhyStatus";
			this.tvPhyStatus.TabIndex = 0;
			this.tvPhyStatus.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPhyStatus_AfterSelect);
			// 
			// splitter2
			// 
			this.splitter2.Dock = System.Windows.Forms.DockStyle.Left;
			this.splitter2.Location = new System.Drawing.Point(120, 0);
			this.splitter2.Name = "splitter2";
			this.splitter2.Size = new System.Drawing.Size(3, 551);
			this.splitter2.TabIndex = 1;
			// 
			// pnlPhyStatusRight
			// 
			this.pnlPhyStatusRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlPhyStatusRight.Name = "pnlPhyStatusRight";
			this.pnlPhyStatusRight.TabIndex = 2;
			// 
			// panelStatisticsLeft
			// 
			this.panelStatisticsLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelStatisticsLeft.Name = "panelStatisticsLeft";
			this.panelStatisticsLeft.Size = new System.Drawing.Size(120, 551);
			this.panelStatisticsLeft.TabIndex = 0;
			// 
			// tvPhyStatistics
			// 
			this.tvPhyStatistics.ContextMenu = this.ctxmnuStat;
			this.tvPhyStatistics.HideSelection = false;
			this.tvPhyStatistics.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tvPhyStatistics.Name = "tvPhyStatistics";
			this.tvPhyStatistics.TabIndex = 0;
			this.tvPhyStatistics.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvPhyStatistics_AfterSelect);
			// 
			// splitter3
			// 
			this.splitter3.Dock = System.Windows.Forms.DockStyle.Left;
			this.splitter3.Location = new System.Drawing.Point(120, 0);
			this.splitter3.Name = "splitter3";
			this.splitter3.Size = new System.Drawing.Size(3, 551);
			this.splitter3.TabIndex = 1;
			// 
			// panelStatisticsRight
			// 
			this.panelStatisticsRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStatisticsRight.Location = new System.Drawing.Point(123, 0);
			this.panelStatisticsRight.Name = "panelStatisticsRight";
			this.panelStatisticsRight.Size = new System.Drawing.Size(613, 551);
			this.panelStatisticsRight.TabIndex = 2;
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.ImageList = this.imagesTabControl1;
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.Size = new System.Drawing.Size(613, 510);
			this.tabControl1.TabIndex = 0;
			this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(440, 518);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 24);
			this.btnOk.TabIndex = 1;
			this.btnOk.Text = "&OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(526, 518);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 24);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// phyStatTabPage
			// 
			this.phyStatTabPage.ImageIndex = 0;
			this.phyStatTabPage.Location = new System.Drawing.Point(4, 23);
			this.phyStatTabPage.Name = "phyStatTabPage";
			this.phyStatTabPage.Size = new System.Drawing.Size(605, 483);
			this.phyStatTabPage.TabIndex = 0;
			this.phyStatTabPage.Text = "PHY Statistics";
			// 
			// linkStatTabPage
			// 
			this.linkStatTabPage.ImageIndex = 1;
			this.linkStatTabPage.Location = new System.Drawing.Point(4, 23);
			this.linkStatTabPage.Name = "linkStatTabPage";
			this.linkStatTabPage.Size = new System.Drawing.Size(605, 483);
			this.linkStatTabPage.TabIndex = 1;
			this.linkStatTabPage.Text = "Link Statistics";
			// 
			// pcmStatTabPage
			// 
			this.pcmStatTabPage.ImageIndex = 2;
			this.pcmStatTabPage.Location = new System.Drawing.Point(4, 23);
			this.pcmStatTabPage.Name = "pcmStatTabPage";
			this.pcmStatTabPage.Size = new System.Drawing.Size(605, 483);
			this.pcmStatTabPage.TabIndex = 2;
			this.pcmStatTabPage.Text = "PCM Statistics";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(12, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 20);
			this.label1.TabIndex = 0;
			this.label1.Text = "Counter 1 Source:";
			// 
			// cbxCounter1Src
			// 
			this.cbxCounter1Src.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCounter1Src.Location = new System.Drawing.Point(146, 14);
			this.cbxCounter1Src.Name = "cbxCounter1Src";
			this.cbxCounter1Src.Size = new System.Drawing.Size(200, 21);
			this.cbxCounter1Src.TabIndex = 1;
			this.cbxCounter1Src.Items.AddRange(new object[] {
				"Source 0",
				"Source 1",
				"Source 2",
				"Source 3",
				"Source 4",
				"Source 5",
				"Source 6",
				"Source 7",
				"Source 8",
				"Source 9",
				"Source 10",
				"Source 11",
				"Source 12",
				"Source 13",
				"Primitive Match",
				"Max Connection Time"});
			this.cbxCounter1Src.SelectedIndexChanged += new System.EventHandler(this.Counter1SourceSelectedIndex_Change);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 44);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(130, 20);
			this.label2.TabIndex = 2;
			this.label2.Text = "Counter 2 Source:";
			// 
			// cbxCounter2Src
			// 
			this.cbxCounter2Src.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxCounter2Src.Location = new System.Drawing.Point(146, 42);
			this.cbxCounter2Src.Name = "cbxCounter2Src";
			this.cbxCounter2Src.Size = new System.Drawing.Size(200, 21);
			this.cbxCounter2Src.TabIndex = 3;
			this.cbxCounter2Src.Items.AddRange(new object[] {
				"Source 0",
				"Source 1",
				"Source 2",
				"Source 3",
				"Source 4",
				"Source 5",
				"Source 6",
				"Source 7",
				"Source 8",
				"Source 9",
				"Source 10",
				"Source 11",
				"Source 12",
				"Source 13",
				"Primitive Match",
				"Max Connection Time"});
			this.cbxCounter2Src.SelectedIndexChanged += new System.EventHandler(this.Counter2SourceSelectedIndex_Change);
			// 
			// label21
			// 
			this.label21.Location = new System.Drawing.Point(12, 72);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(130, 20);
			this.label21.TabIndex = 4;
			this.label21.Text = "Max Connection Time:";
			// 
			// txtMaxConnTime
			// 
			this.txtMaxConnTime.Enabled = false;
			this.txtMaxConnTime.MaxLength = 8;
			this.txtMaxConnTime.Location = new System.Drawing.Point(146, 70);
			this.txtMaxConnTime.Name = "txtMaxConnTime";
			this.txtMaxConnTime.Size = new System.Drawing.Size(100, 20);
			this.txtMaxConnTime.TabIndex = 5;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(370, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(220, 84);
			this.groupBox1.TabIndex = 6;
			this.groupBox1.Text = "Counters";
			// 
			// label23
			// 
			this.label23.Location = new System.Drawing.Point(10, 24);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(80, 20);
			this.label23.TabIndex = 0;
			this.label23.Text = "Counter 1:";
			// 
			// lblCounter1Res
			// 
			this.lblCounter1Res.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCounter1Res.Location = new System.Drawing.Point(96, 22);
			this.lblCounter1Res.Name = "lblCounter1Res";
			this.lblCounter1Res.Size = new System.Drawing.Size(110, 20);
			this.lblCounter1Res.TabIndex = 1;
			// 
			// label24
			// 
			this.label24.Location = new System.Drawing.Point(10, 52);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(80, 20);
			this.label24.TabIndex = 2;
			this.label24.Text = "Counter 2:";
			// 
			// lblCounter2Res
			// 
			this.lblCounter2Res.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCounter2Res.Location = new System.Drawing.Point(96, 50);
			this.lblCounter2Res.Name = "lblCounter2Res";
			this.lblCounter2Res.Size = new System.Drawing.Size(110, 20);
			this.lblCounter2Res.TabIndex = 3;
			// 
			// grpbxPrimitives
			// 
			this.grpbxPrimitives.Location = new System.Drawing.Point(12, 104);
			this.grpbxPrimitives.Name = "grpbxPrimitives";
			this.grpbxPrimitives.Size = new System.Drawing.Size(578, 170);
			this.grpbxPrimitives.TabIndex = 7;
			this.grpbxPrimitives.Text = "Primitive Match";
			// 
			// chkIsAipPrim
			// 
			this.chkIsAipPrim.Enabled = false;
			this.chkIsAipPrim.Location = new System.Drawing.Point(12, 22);
			this.chkIsAipPrim.Name = "chkIsAipPrim";
			this.chkIsAipPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsAipPrim.TabIndex = 0;
			this.chkIsAipPrim.Text = "AIP";
			this.chkIsAipPrim.CheckedChanged += new System.EventHandler(this.chkIsAipPrim_CheckedChanged);
			// 
			// chkIsAlignPrim
			// 
			this.chkIsAlignPrim.Enabled = false;
			this.chkIsAlignPrim.Location = new System.Drawing.Point(152, 22);
			this.chkIsAlignPrim.Name = "chkIsAlignPrim";
			this.chkIsAlignPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsAlignPrim.TabIndex = 1;
			this.chkIsAlignPrim.Text = "ALIGN";
			this.chkIsAlignPrim.CheckedChanged += new System.EventHandler(this.chkIsAlignPrim_CheckedChanged);
			// 
			// chkIsBrdcstPrim
			// 
			this.chkIsBrdcstPrim.Enabled = false;
			this.chkIsBrdcstPrim.Location = new System.Drawing.Point(292, 22);
			this.chkIsBrdcstPrim.Name = "chkIsBrdcstPrim";
			this.chkIsBrdcstPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsBrdcstPrim.TabIndex = 2;
			this.chkIsBrdcstPrim.Text = "BROADCAST";
			this.chkIsBrdcstPrim.CheckedChanged += new System.EventHandler(this.chkIsBrdcstPrim_CheckedChanged);
			// 
			// chkIsClosePrim
			// 
			this.chkIsClosePrim.Enabled = false;
			this.chkIsClosePrim.Location = new System.Drawing.Point(432, 22);
			this.chkIsClosePrim.Name = "chkIsClosePrim";
			this.chkIsClosePrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsClosePrim.TabIndex = 3;
			this.chkIsClosePrim.Text = "CLOSE";
			this.chkIsClosePrim.CheckedChanged += new System.EventHandler(this.chkIsClosePrim_CheckedChanged);
			// 
			// chkIsNotifyPrim
			// 
			this.chkIsNotifyPrim.Enabled = false;
			this.chkIsNotifyPrim.Location = new System.Drawing.Point(12, 48);
			this.chkIsNotifyPrim.Name = "chkIsNotifyPrim";
			this.chkIsNotifyPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsNotifyPrim.TabIndex = 4;
			this.chkIsNotifyPrim.Text = "NOTIFY";
			this.chkIsNotifyPrim.CheckedChanged += new System.EventHandler(this.chkIsNotifyPrim_CheckedChanged);
			// 
			// chkIsOpenPrim
			// 
			this.chkIsOpenPrim.Enabled = false;
			this.chkIsOpenPrim.Location = new System.Drawing.Point(152, 48);
			this.chkIsOpenPrim.Name = "chkIsOpenPrim";
			this.chkIsOpenPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsOpenPrim.TabIndex = 5;
			this.chkIsOpenPrim.Text = "OPEN";
			this.chkIsOpenPrim.CheckedChanged += new System.EventHandler(this.chkIsOpenPrim_CheckedChanged);
			// 
			// chkIsDonePrim
			// 
			this.chkIsDonePrim.Enabled = false;
			this.chkIsDonePrim.Location = new System.Drawing.Point(292, 48);
			this.chkIsDonePrim.Name = "chkIsDonePrim";
			this.chkIsDonePrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsDonePrim.TabIndex = 6;
			this.chkIsDonePrim.Text = "DONE";
			this.chkIsDonePrim.CheckedChanged += new System.EventHandler(this.chkIsDonePrim_CheckedChanged);
			// 
			// chkIsSataPrim
			// 
			this.chkIsSataPrim.Enabled = false;
			this.chkIsSataPrim.Location = new System.Drawing.Point(432, 48);
			this.chkIsSataPrim.Name = "chkIsSataPrim";
			this.chkIsSataPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsSataPrim.TabIndex = 7;
			this.chkIsSataPrim.Text = "SATA";
			this.chkIsSataPrim.CheckedChanged += new System.EventHandler(this.chkIsSataPrim_CheckedChanged);
			// 
			// chkIsNakPrim
			// 
			this.chkIsNakPrim.Enabled = false;
			this.chkIsNakPrim.Location = new System.Drawing.Point(12, 74);
			this.chkIsNakPrim.Name = "chkIsNakPrim";
			this.chkIsNakPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsNakPrim.TabIndex = 8;
			this.chkIsNakPrim.Text = "NAK";
			this.chkIsNakPrim.CheckedChanged += new System.EventHandler(this.chkIsNakPrim_CheckedChanged);
			// 
			// chkIsRrdyPrim
			// 
			this.chkIsRrdyPrim.Enabled = false;
			this.chkIsRrdyPrim.Location = new System.Drawing.Point(152, 74);
			this.chkIsRrdyPrim.Name = "chkIsRrdyPrim";
			this.chkIsRrdyPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsRrdyPrim.TabIndex = 9;
			this.chkIsRrdyPrim.Text = "RRDY";
			this.chkIsRrdyPrim.CheckedChanged += new System.EventHandler(this.chkIsRrdyPrim_CheckedChanged);
			// 
			// chkIsOtherPrim
			// 
			this.chkIsOtherPrim.Enabled = false;
			this.chkIsOtherPrim.Location = new System.Drawing.Point(292, 74);
			this.chkIsOtherPrim.Name = "chkIsOtherPrim";
			this.chkIsOtherPrim.Size = new System.Drawing.Size(130, 22);
			this.chkIsOtherPrim.TabIndex = 10;
			this.chkIsOtherPrim.Text = "Other";
			this.chkIsOtherPrim.CheckedChanged += new System.EventHandler(this.chkIsOtherPrim_CheckedChanged);
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(12, 106);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(80, 20);
			this.label22.TabIndex = 11;
			this.label22.Text = "Primitive:";
			// 
			// cbxSelectPrim
			// 
			this.cbxSelectPrim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSelectPrim.Enabled = false;
			this.cbxSelectPrim.Location = new System.Drawing.Point(96, 104);
			this.cbxSelectPrim.Name = "cbxSelectPrim";
			this.cbxSelectPrim.Size = new System.Drawing.Size(300, 21);
			this.cbxSelectPrim.TabIndex = 12;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(12, 16);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(150, 20);
			this.label10.TabIndex = 0;
			this.label10.Text = "PCM Counter Source:";
			// 
			// cbxPcmCounterSrc
			// 
			this.cbxPcmCounterSrc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxPcmCounterSrc.Location = new System.Drawing.Point(166, 14);
			this.cbxPcmCounterSrc.Name = "cbxPcmCounterSrc";
			this.cbxPcmCounterSrc.Size = new System.Drawing.Size(200, 21);
			this.cbxPcmCounterSrc.TabIndex = 1;
			this.cbxPcmCounterSrc.Items.AddRange(new object[] {
				"Source 0",
				"Source 1",
				"Source 2",
				"Source 3",
				"Source 4",
				"Source 5",
				"Source 6",
				"Source 7",
				"Source 8",
				"Source 9",
				"Source 10",
				"Source 11",
				"Source 12",
				"Source 13",
				"Source 14",
				"Source 15"});
			// 
			// label11
			// 
			this.label11.Location = new System.Drawing.Point(12, 52);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(150, 20);
			this.label11.TabIndex = 2;
			this.label11.Text = "Bad Open Count:";
			// 
			// lblPcmBadOpenCnt
			// 
			this.lblPcmBadOpenCnt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPcmBadOpenCnt.Location = new System.Drawing.Point(166, 50);
			this.lblPcmBadOpenCnt.Name = "lblPcmBadOpenCnt";
			this.lblPcmBadOpenCnt.Size = new System.Drawing.Size(110, 20);
			this.lblPcmBadOpenCnt.TabIndex = 3;
			// 
			// label17
			// 
			this.label17.Location = new System.Drawing.Point(12, 80);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(150, 20);
			this.label17.TabIndex = 4;
			this.label17.Text = "Parity Error Count:";
			// 
			// lblPcmParityErrCnt
			// 
			this.lblPcmParityErrCnt.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPcmParityErrCnt.Location = new System.Drawing.Point(166, 78);
			this.lblPcmParityErrCnt.Name = "lblPcmParityErrCnt";
			this.lblPcmParityErrCnt.Size = new System.Drawing.Size(110, 20);
			this.lblPcmParityErrCnt.TabIndex = 5;
			// 
			// label19
			// 
			this.label19.Location = new System.Drawing.Point(12, 108);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(150, 20);
			this.label19.TabIndex = 6;
			this.label19.Text = "Counter Result:";
			// 
			// lblPcmCounterRes
			// 
			this.lblPcmCounterRes.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblPcmCounterRes.Location = new System.Drawing.Point(166, 106);
			this.lblPcmCounterRes.Name = "lblPcmCounterRes";
			this.lblPcmCounterRes.Size = new System.Drawing.Size(110, 20);
			this.lblPcmCounterRes.TabIndex = 7;
			// 
			// unplaced
			// 
			// label20, label25 to label35, button1 and btnCancel1 have no role in any
			// code, so they are created and named but not placed.
			this.label20.Name = "label20";
			this.label25.Name = "label25";
			this.label26.Name = "label26";
			this.label27.Name = "label27";
			this.label28.Name = "label28";
			this.label29.Name = "label29";
			this.label30.Name = "label30";
			this.label31.Name = "label31";
			this.label32.Name = "label32";
			this.label33.Name = "label33";
			this.label34.Name = "label34";
			this.label35.Name = "label35";
			this.button1.Name = "button1";
			this.btnCancel1.Name = "btnCancel1";
			// 
			// lvPhyDisplay
			// 
			this.lvPhyDisplay.FullRowSelect = true;
			this.lvPhyDisplay.View = System.Windows.Forms.View.Details;
			this.lvPhyDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvPhyDisplay.Name = "lvPhyDisplay";
			this.lvPhyDisplay.TabIndex = 0;
			this.lvPhyDisplay.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colPhyNum,
				this.colEnable,
				this.colLink,
				this.colSubtractive,
				this.colNotifyEn,
				this.colNotifySent,
				this.colSpeed,
				this.colErrors,
				this.colAddress});
			this.lvPhyDisplay.SelectedIndexChanged += new System.EventHandler(this.lvPhyDisplay_SelectedIndexChanged);
			// 
			// colPhyNum
			// 
			this.colPhyNum.Text = "PHY";
			this.colPhyNum.Width = 50;
			// 
			// colEnable
			// 
			this.colEnable.Text = "Enable";
			this.colEnable.Width = 60;
			// 
			// colLink
			// 
			this.colLink.Text = "Link";
			this.colLink.Width = 50;
			// 
			// colSubtractive
			// 
			this.colSubtractive.Text = "Subtractive";
			this.colSubtractive.Width = 80;
			// 
			// colNotifyEn
			// 
			this.colNotifyEn.Text = "Notify Enable";
			this.colNotifyEn.Width = 90;
			// 
			// colNotifySent
			// 
			this.colNotifySent.Text = "Notify Sent";
			this.colNotifySent.Width = 80;
			// 
			// colSpeed
			// 
			this.colSpeed.Text = "Speed";
			this.colSpeed.Width = 60;
			// 
			// colErrors
			// 
			this.colErrors.Text = "Errors";
			this.colErrors.Width = 70;
			// 
			// colAddress
			// 
			this.colAddress.Text = "Attached SAS Address";
			this.colAddress.Width = 170;
			// 
			// txtCLI
			// 
			this.txtCLI.BackColor = System.Drawing.Color.White;
			this.txtCLI.ContextMenu = this.ctxmnuCLI;
			this.txtCLI.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.txtCLI.Multiline = true;
			this.txtCLI.ReadOnly = true;
			this.txtCLI.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtCLI.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtCLI.Name = "txtCLI";
			this.txtCLI.TabIndex = 0;
			this.txtCLI.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtCLI_KeyPress);
			this.txtCLI.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtCLI_KeyUp);
			// 
			// lvEvents
			// 
			this.lvEvents.ContextMenu = this.ctxmnuEvents;
			this.lvEvents.FullRowSelect = true;
			this.lvEvents.View = System.Windows.Forms.View.Details;
			this.lvEvents.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lvEvents.Name = "lvEvents";
			this.lvEvents.TabIndex = 0;
			this.lvEvents.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.colheadTimestamp,
				this.colheadSource,
				this.colheadDescription});
			// 
			// colheadTimestamp
			// 
			this.colheadTimestamp.Text = "Timestamp";
			this.colheadTimestamp.Width = 150;
			// 
			// colheadSource
			// 
			this.colheadSource.Text = "Source";
			this.colheadSource.Width = 100;
			// 
			// colheadDescription
			// 
			this.colheadDescription.Text = "Description";
			this.colheadDescription.Width = 470;
			// 
			// timer30Sec
			// 
			this.timer30Sec.Enabled = true;
			this.timer30Sec.Interval = 30000;
			this.timer30Sec.Tick += new System.EventHandler(this.timer30Sec_Tick);
			// 
			// timerEventDecoupling
			// 
			this.timerEventDecoupling.Interval = 200;
			this.timerEventDecoupling.Tick += new System.EventHandler(this.timerEventDecoupling_Tick);
			// 
			// timerCLIDelay
			// 
			this.timerCLIDelay.Interval = 250;
			this.timerCLIDelay.Tick += new System.EventHandler(this.timerCLIDelay_Tick);
			// 
			// comPort
			// 
			this.comPort.DataAvail += new BriviNix.TransPort.DataAvailEventHandler(this.comPort_DataAvail);
			// 
			// notifyIcon
			// 
			this.notifyIcon.ContextMenu = this.ctxmnuIcon;
			this.notifyIcon.Icon = new System.Drawing.Icon(this.assembly.GetManifestResourceStream("SASProduct.App.ico"));
			this.notifyIcon.Text = "SAS Product Manager";
			this.notifyIcon.Visible = true;
			this.notifyIcon.Click += new System.EventHandler(this.notifyIcon_Click);
			// 
			// parents
			// 
			this.pnlDisplay.Controls.Add(this.tabControl);
			this.pnlDisplay.Controls.Add(this.lblPressLogon);
			this.pnlDisplay.Controls.Add(this.pbSelrovo);
			this.tabControl.Controls.Add(this.pageExpanderSwitchStatus);
			this.tabControl.Controls.Add(this.pageTopology);
			this.tabControl.Controls.Add(this.pagePhyStatus);
			this.tabControl.Controls.Add(this.pagePhyDisplay);
			this.tabControl.Controls.Add(this.pageCLI);
			this.tabControl.Controls.Add(this.pageEvents);
			this.pageTopology.Controls.Add(this.pnlTopologyRight);
			this.pageTopology.Controls.Add(this.splitter1);
			this.pageTopology.Controls.Add(this.pnlTopologyLeft);
			this.pnlTopologyLeft.Controls.Add(this.tvTopology);
			this.pnlTopologyRight.Controls.Add(this.pnlTopologyRightBottom);
			this.pnlTopologyRight.Controls.Add(this.pnlTopologyRightTop);
			this.pnlTopologyRightTop.Controls.Add(this.label6);
			this.pagePhyStatus.Controls.Add(this.pnlPhyStatusRight);
			this.pagePhyStatus.Controls.Add(this.splitter2);
			this.pagePhyStatus.Controls.Add(this.pnlPhyStatusTreeView);
			this.pnlPhyStatusTreeView.Controls.Add(this.tvPhyStatus);
			this.pageStatistics.Controls.Add(this.panelStatisticsRight);
			this.pageStatistics.Controls.Add(this.splitter3);
			this.pageStatistics.Controls.Add(this.panelStatisticsLeft);
			this.panelStatisticsLeft.Controls.Add(this.tvPhyStatistics);
			this.panelStatisticsRight.Controls.Add(this.tabControl1);
			this.panelStatisticsRight.Controls.Add(this.btnOk);
			this.panelStatisticsRight.Controls.Add(this.btnCancel);
			this.linkStatTabPage.Controls.Add(this.label1);
			this.linkStatTabPage.Controls.Add(this.cbxCounter1Src);
			this.linkStatTabPage.Controls.Add(this.label2);
			this.linkStatTabPage.Controls.Add(this.cbxCounter2Src);
			this.linkStatTabPage.Controls.Add(this.label21);
			this.linkStatTabPage.Controls.Add(this.txtMaxConnTime);
			this.linkStatTabPage.Controls.Add(this.groupBox1);
			this.linkStatTabPage.Controls.Add(this.grpbxPrimitives);
			this.groupBox1.Controls.Add(this.label23);
			this.groupBox1.Controls.Add(this.lblCounter1Res);
			this.groupBox1.Controls.Add(this.label24);
			this.groupBox1.Controls.Add(this.lblCounter2Res);
			this.grpbxPrimitives.Controls.Add(this.chkIsAipPrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsAlignPrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsBrdcstPrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsClosePrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsNotifyPrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsOpenPrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsDonePrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsSataPrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsNakPrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsRrdyPrim);
			this.grpbxPrimitives.Controls.Add(this.chkIsOtherPrim);
			this.grpbxPrimitives.Controls.Add(this.label22);
			this.grpbxPrimitives.Controls.Add(this.cbxSelectPrim);
			this.pcmStatTabPage.Controls.Add(this.label10);
			this.pcmStatTabPage.Controls.Add(this.cbxPcmCounterSrc);
			this.pcmStatTabPage.Controls.Add(this.label11);
			this.pcmStatTabPage.Controls.Add(this.lblPcmBadOpenCnt);
			this.pcmStatTabPage.Controls.Add(this.label17);
			this.pcmStatTabPage.Controls.Add(this.lblPcmParityErrCnt);
			this.pcmStatTabPage.Controls.Add(this.label19);
			this.pcmStatTabPage.Controls.Add(this.lblPcmCounterRes);
			this.pagePhyDisplay.Controls.Add(this.lvPhyDisplay);
			this.pageCLI.Controls.Add(this.txtCLI);
			this.pageEvents.Controls.Add(this.lvEvents);
			// 
			// frmMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(744, 642);
			this.Controls.Add(this.pnlDisplay);
			this.Controls.Add(this.pnlMain);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.toolBar);
			this.Icon = new System.Drawing.Icon(this.assembly.GetManifestResourceStream("SASProduct.App.ico"));
			this.Menu = this.mnu;
			this.Name = "frmMain";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Welcome!";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMain_Closing);
			this.Load += new System.EventHandler(this.frmMain_Load);
			this.Resize += new System.EventHandler(this.frmMain_Resize);
			((System.ComponentModel.ISupportInitialize)(this.sbStatus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbUser)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sbTime)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbFaceplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbOnOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSfp0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSfp1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSfp2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSfp3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPort7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy0)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy16)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy18)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy19)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy20)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy21)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy22)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy23)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy25)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy26)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy27)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy28)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy29)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy30)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy31)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy32)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy33)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy34)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbPhy35)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pbSelrovo)).EndInit();
			this.grpbxPrimitives.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.pcmStatTabPage.ResumeLayout(false);
			this.linkStatTabPage.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.panelStatisticsRight.ResumeLayout(false);
			this.panelStatisticsLeft.ResumeLayout(false);
			this.pnlPhyStatusTreeView.ResumeLayout(false);
			this.pnlTopologyRightTop.ResumeLayout(false);
			this.pnlTopologyRight.ResumeLayout(false);
			this.pnlTopologyLeft.ResumeLayout(false);
			this.pageEvents.ResumeLayout(false);
			this.pageCLI.ResumeLayout(false);
			this.pagePhyDisplay.ResumeLayout(false);
			this.pageStatistics.ResumeLayout(false);
			this.pagePhyStatus.ResumeLayout(false);
			this.pageTopology.ResumeLayout(false);
			this.pageExpanderSwitchStatus.ResumeLayout(false);
			this.tabControl.ResumeLayout(false);
			this.pnlDisplay.ResumeLayout(false);
			this.pnlFront.ResumeLayout(false);
			this.pnlMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
