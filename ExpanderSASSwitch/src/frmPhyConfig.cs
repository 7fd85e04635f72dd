/*
 * A dialog for editing the settings of one or more expander PHYs, which also packs several of
 * those settings into a Configuration 1 register value. The constructor picks one of two control
 * layouts by expander family: the 7150 layout for Family7150 and the 7154 layout for every other
 * family, and the two layouts create partly different controls. A caller loads values through the
 * public properties, shows the form, and reads the same properties back after OK; most properties
 * translate between a combo box's SelectedIndex and a register code or enum.
 * Configuration1Register dispatches on family to one of two pack/unpack pairs that shift and mask
 * combo indices into bit fields named by Configuration1RegisterData. Closing with OK is vetoed
 * until at least one zone, and normally one PHY, is checked.
 */
using System;
using System.Collections;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Summary description for frmPhyConfig.
	/// </summary>
	public class frmPhyConfig : System.Windows.Forms.Form
	{
		/// <summary>
		/// PHY list filled by PhyCount with the labels "0", "1", …, so an item's index is the same
		/// number as its label, and Phys returns those indices as PHY numbers.
		/// </summary>
		private System.Windows.Forms.CheckedListBox clbPhys;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnSelectAll;
		private System.Windows.Forms.Button btnOk;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.ComboBox cbxOobDetectThreshold;
		private System.Windows.Forms.ComboBox cbxProgrammedMaximumPhysicalLinkRate;
		private System.Windows.Forms.ComboBox cbxProgrammedMinimumPhysicalLinkRate;
		private System.Windows.Forms.ComboBox cbxRoutingAttribute;
		private System.Windows.Forms.NumericUpDown numPartialPathwayTimeout;
		private System.Windows.Forms.ComboBox cbxSataDriveLevel1;
		private System.Windows.Forms.ComboBox cbxSasDriveLevel1;
		private System.Windows.Forms.CheckBox chkPhyEnabled;
		private System.Windows.Forms.ComboBox cbxEqualizationLevel;
		private System.Windows.Forms.CheckedListBox clbZones;
		private System.Windows.Forms.CheckBox chkResetAllErrorCounters;
		private System.Windows.Forms.CheckBox chkTxInvert;
		private System.Windows.Forms.CheckBox chkRxInvert;

		/// <summary>
		/// Selects both the control layout and the register packing; the constructor overwrites
		/// this initial value before any layout code reads it.
		/// </summary>
		private ExpanderFamily _expanderFamily = ExpanderFamily.Family7150;

		/// <summary>
		/// Action the next Select All click performs: true checks every PHY, false unchecks every
		/// PHY. btnSelectAll_Click flips it after each click.
		/// </summary>
		private bool selectAll = true;
		/// <summary>
		/// When false, frmPhyConfig_Closing lets OK close with no PHY checked. btnSelectAll_Click
		/// keeps it equal to selectAll, so it is false right after a check-all click and true again
		/// after an uncheck-all click.
		/// </summary>
		private bool selectPhyWarning = true;

		private System.Windows.Forms.Label labelRoutingAttrib;
		private System.Windows.Forms.Label labelMinPhyLinkRate;
		private System.Windows.Forms.Label labelPPTmout;
		private System.Windows.Forms.Label labelMaxPhyLinkRate;
		private System.Windows.Forms.Label labelOOB;
		private System.Windows.Forms.Label labelEqualizationLvl;
		private System.Windows.Forms.Label labelSataDriveLvl1;
		private System.Windows.Forms.Label labelSasDriveLvl1;
		private System.Windows.Forms.Label labelZones;
		private System.Windows.Forms.Label labelSelectPhys;
		/// <summary>
		/// The De-Emphasis combos, the OOB drive-level combos, chk4TxDriveLevelEnabled, chkSlew and
		/// their labels are created only by InitializeComponent7154 and stay null under the 7150
		/// layout, so code that touches them must run with the 7154 layout.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxSataDeEmphasis;
		private System.Windows.Forms.ComboBox cbxSataDriveLevel2;
		private System.Windows.Forms.ComboBox cbxSasDeEmphasis;
		private System.Windows.Forms.ComboBox cbxSasDriveLevel2;
		private System.Windows.Forms.CheckBox chk4TxDriveLevelEnabled;
		private System.Windows.Forms.Label labelSasDriveLvl2;
		private System.Windows.Forms.Label labelSataDriveLvl2;
		private System.Windows.Forms.Label labelSataDeEmp;
		private System.Windows.Forms.Label labelSasDeEmp;
		private System.Windows.Forms.CheckBox chkSlew;
		/// <summary>
		/// Firmware version string passed to the constructor; it is read only by
		/// InitializeComponent7154, which shows chkSlew when the string is exactly "01.07".
		/// </summary>
		private string _fwVersion;
		/// <summary>
		/// The De-Emphasis checkboxes and Pre-Emphasis combos are created only by
		/// InitializeComponent7150 and are read and written only by the 7150 register helpers.
		/// </summary>
		private System.Windows.Forms.CheckBox chkSataDeEmphasisEnabled;
		private System.Windows.Forms.CheckBox chkSasDeEmphasisEnabled;
		private System.Windows.Forms.ComboBox cbxSasPreEmphasis;
		private System.Windows.Forms.ComboBox cbxSataPreEmphasis;
		private System.Windows.Forms.Label labelSasPreEmp;
		private System.Windows.Forms.Label labelSataPreEmp;

		/// <summary>
		/// Takes the expander family and firmware version, then builds the matching layout; the
		/// form is not usable for settings until one of the two InitializeComponent methods has
		/// run.
		/// </summary>
		public frmPhyConfig(ExpanderFamily expanderFamily, string fw_ver)
		{
            // Both fields are assigned before the layout call because InitializeComponent7154
            // reads _expanderFamily to choose the drive-level lists and _fwVersion to decide
            // chkSlew visibility; swapping the order would build the lists for the default
            // Family7150 value and hide chkSlew.
            _expanderFamily = expanderFamily;
            _fwVersion = fw_ver;
			// Only Family7150 gets the 7150 layout; Family7154, Family7154RevC, Family715X_01 and
			// any other value all get the 7154 layout.
			if (expanderFamily == ExpanderFamily.Family7150)
				InitializeComponent7150();
			else
				InitializeComponent7154();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Components is disposed only on an explicit Dispose call (disposing true); on the
			// finalizer path other managed objects may already be gone, so only the base class
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base Form then releases its child controls and window handle.
			base.Dispose( disposing );
		}


		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent7150()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.clbPhys = new System.Windows.Forms.CheckedListBox();
			this.labelSelectPhys = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkTxInvert = new System.Windows.Forms.CheckBox();
			this.chkRxInvert = new System.Windows.Forms.CheckBox();
			this.labelZones = new System.Windows.Forms.Label();
			this.clbZones = new System.Windows.Forms.CheckedListBox();
			this.chkResetAllErrorCounters = new System.Windows.Forms.CheckBox();
			this.labelOOB = new System.Windows.Forms.Label();
			this.cbxOobDetectThreshold = new System.Windows.Forms.ComboBox();
			this.labelEqualizationLvl = new System.Windows.Forms.Label();
			this.cbxEqualizationLevel = new System.Windows.Forms.ComboBox();
			this.labelSataDriveLvl1 = new System.Windows.Forms.Label();
			this.cbxSataDriveLevel1 = new System.Windows.Forms.ComboBox();
			this.chkSataDeEmphasisEnabled = new System.Windows.Forms.CheckBox();
			this.labelSataPreEmp = new System.Windows.Forms.Label();
			this.cbxSataPreEmphasis = new System.Windows.Forms.ComboBox();
			this.labelSasDriveLvl1 = new System.Windows.Forms.Label();
			this.cbxSasDriveLevel1 = new System.Windows.Forms.ComboBox();
			this.chkSasDeEmphasisEnabled = new System.Windows.Forms.CheckBox();
			this.labelSasPreEmp = new System.Windows.Forms.Label();
			this.cbxSasPreEmphasis = new System.Windows.Forms.ComboBox();
			this.cbxProgrammedMaximumPhysicalLinkRate = new System.Windows.Forms.ComboBox();
			this.cbxProgrammedMinimumPhysicalLinkRate = new System.Windows.Forms.ComboBox();
			this.labelMaxPhyLinkRate = new System.Windows.Forms.Label();
			this.labelMinPhyLinkRate = new System.Windows.Forms.Label();
			this.labelRoutingAttrib = new System.Windows.Forms.Label();
			this.labelPPTmout = new System.Windows.Forms.Label();
			this.cbxRoutingAttribute = new System.Windows.Forms.ComboBox();
			this.numPartialPathwayTimeout = new System.Windows.Forms.NumericUpDown();
			this.chkPhyEnabled = new System.Windows.Forms.CheckBox();
			this.btnSelectAll = new System.Windows.Forms.Button();
			// SuspendLayout on the group box and the form batches the many Location and Size
			// assignments into one layout pass at the ResumeLayout calls at the end of the method.
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPartialPathwayTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// A 4-pixel-high sunken panel drawn as a horizontal divider between the settings and
			// the Ok and Cancel buttons.
			this.panel1.Location = new System.Drawing.Point(16, 496);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(456, 4);
			this.panel1.TabIndex = 15;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Because btnOk carries DialogResult.OK, a click sets the form's DialogResult and
			// starts closing, which frmPhyConfig_Closing may cancel to keep the dialog open.
			this.btnOk.Location = new System.Drawing.Point(384, 504);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 16;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			// DialogResult.Cancel closes the form; frmPhyConfig_Closing does run, but it vetoes
			// nothing unless the result is OK.
			this.btnCancel.Location = new System.Drawing.Point(304, 504);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 17;
			this.btnCancel.Text = "&Cancel";
			// 
			// clbPhys
			// 
			this.clbPhys.BackColor = System.Drawing.SystemColors.Control;
			// CheckOnClick toggles a PHY with a single click; MultiColumn with ColumnWidth 50
			// wraps the PHY numbers into columns inside the fixed 104-pixel width instead of one
			// tall list.
			this.clbPhys.CheckOnClick = true;
			this.clbPhys.ColumnWidth = 50;
			this.clbPhys.Location = new System.Drawing.Point(16, 32);
			this.clbPhys.MultiColumn = true;
			this.clbPhys.Name = "clbPhys";
			this.clbPhys.Size = new System.Drawing.Size(104, 349);
			this.clbPhys.TabIndex = 41;
			// 
			// labelSelectPhys
			// 
			this.labelSelectPhys.AutoSize = true;
			this.labelSelectPhys.Location = new System.Drawing.Point(16, 16);
			this.labelSelectPhys.Name = "labelSelectPhys";
			this.labelSelectPhys.Size = new System.Drawing.Size(78, 16);
			this.labelSelectPhys.TabIndex = 42;
			this.labelSelectPhys.Text = "Select PHY(s):";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkTxInvert);
			this.groupBox1.Controls.Add(this.chkRxInvert);
			this.groupBox1.Controls.Add(this.labelZones);
			this.groupBox1.Controls.Add(this.clbZones);
			this.groupBox1.Controls.Add(this.chkResetAllErrorCounters);
			this.groupBox1.Controls.Add(this.labelOOB);
			this.groupBox1.Controls.Add(this.cbxOobDetectThreshold);
			this.groupBox1.Controls.Add(this.labelEqualizationLvl);
			this.groupBox1.Controls.Add(this.cbxEqualizationLevel);
			this.groupBox1.Controls.Add(this.labelSataDriveLvl1);
			this.groupBox1.Controls.Add(this.cbxSataDriveLevel1);
			this.groupBox1.Controls.Add(this.chkSataDeEmphasisEnabled);
			this.groupBox1.Controls.Add(this.labelSataPreEmp);
			this.groupBox1.Controls.Add(this.cbxSataPreEmphasis);
			this.groupBox1.Controls.Add(this.labelSasDriveLvl1);
			this.groupBox1.Controls.Add(this.cbxSasDriveLevel1);
			this.groupBox1.Controls.Add(this.chkSasDeEmphasisEnabled);
			this.groupBox1.Controls.Add(this.labelSasPreEmp);
			this.groupBox1.Controls.Add(this.cbxSasPreEmphasis);
			this.groupBox1.Controls.Add(this.cbxProgrammedMaximumPhysicalLinkRate);
			this.groupBox1.Controls.Add(this.cbxProgrammedMinimumPhysicalLinkRate);
			this.groupBox1.Controls.Add(this.labelMaxPhyLinkRate);
			this.groupBox1.Controls.Add(this.labelMinPhyLinkRate);
			this.groupBox1.Controls.Add(this.labelRoutingAttrib);
			this.groupBox1.Controls.Add(this.labelPPTmout);
			this.groupBox1.Controls.Add(this.cbxRoutingAttribute);
			this.groupBox1.Controls.Add(this.numPartialPathwayTimeout);
			this.groupBox1.Controls.Add(this.chkPhyEnabled);
			this.groupBox1.Location = new System.Drawing.Point(128, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(344, 464);
			this.groupBox1.TabIndex = 43;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Standard Configuration ";
			// 
			// chkTxInvert
			// 
			this.chkTxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			// The Rx and Tx invert checkboxes are exposed only through PhyRxInvert and PhyTxInvert
			// and are not packed into Configuration1Register.
			this.chkTxInvert.Location = new System.Drawing.Point(24, 432);
			this.chkTxInvert.Name = "chkTxInvert";
			this.chkTxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkTxInvert.TabIndex = 79;
			this.chkTxInvert.Text = "PHY Tx Invert:";
			this.chkTxInvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkRxInvert
			// 
			this.chkRxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkRxInvert.Location = new System.Drawing.Point(24, 408);
			this.chkRxInvert.Name = "chkRxInvert";
			this.chkRxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkRxInvert.TabIndex = 78;
			this.chkRxInvert.Text = "PHY Rx Invert:";
			this.chkRxInvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelZones
			// 
			this.labelZones.AutoSize = true;
			this.labelZones.Location = new System.Drawing.Point(24, 360);
			this.labelZones.Name = "labelZones";
			this.labelZones.Size = new System.Drawing.Size(39, 16);
			this.labelZones.TabIndex = 77;
			this.labelZones.Text = "Zones:";
			// 
			// clbZones
			// 
			this.clbZones.BackColor = System.Drawing.SystemColors.Control;
			this.clbZones.CheckOnClick = true;
			this.clbZones.ColumnWidth = 54;
			// Only four zones exist in this layout against nine in the 7154 layout; the Zones
			// getter still returns nine bits, so bits 4 to 8 always read false here.
			this.clbZones.Items.AddRange(new object[] {
														  "0",
														  "1",
														  "2",
														  "3"});
			this.clbZones.Location = new System.Drawing.Point(24, 376);
			this.clbZones.MultiColumn = true;
			this.clbZones.Name = "clbZones";
			this.clbZones.Size = new System.Drawing.Size(296, 19);
			this.clbZones.TabIndex = 76;
			// 
			// chkResetAllErrorCounters
			// 
			this.chkResetAllErrorCounters.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkResetAllErrorCounters.Location = new System.Drawing.Point(24, 336);
			this.chkResetAllErrorCounters.Name = "chkResetAllErrorCounters";
			this.chkResetAllErrorCounters.Size = new System.Drawing.Size(190, 24);
			this.chkResetAllErrorCounters.TabIndex = 75;
			this.chkResetAllErrorCounters.Text = "Reset All Error Counters";
			this.chkResetAllErrorCounters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelOOB
			// 
			this.labelOOB.AutoSize = true;
			this.labelOOB.Location = new System.Drawing.Point(24, 146);
			this.labelOOB.Name = "labelOOB";
			this.labelOOB.Size = new System.Drawing.Size(156, 16);
			this.labelOOB.TabIndex = 74;
			this.labelOOB.Text = "OOB Signal Detect Threshold:";
			// 
			// cbxOobDetectThreshold
			// 
			this.cbxOobDetectThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Five threshold entries. Get7150Configuration1RegisterControls writes nothing for
			// index 0 and codes 0x04 to 0x07 for indices 1 to 4, and
			// Set7150Configuration1RegisterControls maps field codes 0x00 to 0x03 back to index 0.
			this.cbxOobDetectThreshold.Items.AddRange(new object[] {
																	   "28-34 mV",
																	   "79-84 mV",
																	   "113-119 mV",
																	   "152-159 mV",
																	   "182-192 mV"});
			this.cbxOobDetectThreshold.Location = new System.Drawing.Point(200, 144);
			this.cbxOobDetectThreshold.Name = "cbxOobDetectThreshold";
			this.cbxOobDetectThreshold.Size = new System.Drawing.Size(112, 21);
			this.cbxOobDetectThreshold.TabIndex = 73;
			// 
			// labelEqualizationLvl
			// 
			this.labelEqualizationLvl.AutoSize = true;
			this.labelEqualizationLvl.Location = new System.Drawing.Point(24, 170);
			this.labelEqualizationLvl.Name = "labelEqualizationLvl";
			this.labelEqualizationLvl.Size = new System.Drawing.Size(99, 16);
			this.labelEqualizationLvl.TabIndex = 72;
			this.labelEqualizationLvl.Text = "Equalization Level:";
			// 
			// cbxEqualizationLevel
			// 
			this.cbxEqualizationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// The combo index equals the equalization field value in both register layouts, so
			// these eight entries stand for the codes 0 to 7 in order.
			this.cbxEqualizationLevel.Items.AddRange(new object[] {
																	  "0  - Off",
																	  "1  - Minimum",
																	  "2",
																	  "3",
																	  "4",
																	  "5",
																	  "6",
																	  "7  - Maximum"});
			this.cbxEqualizationLevel.Location = new System.Drawing.Point(200, 168);
			this.cbxEqualizationLevel.Name = "cbxEqualizationLevel";
			this.cbxEqualizationLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxEqualizationLevel.TabIndex = 71;
			// 
			// labelSataDriveLvl1
			// 
			this.labelSataDriveLvl1.AutoSize = true;
			this.labelSataDriveLvl1.Location = new System.Drawing.Point(24, 194);
			this.labelSataDriveLvl1.Name = "labelSataDriveLvl";
			this.labelSataDriveLvl1.Size = new System.Drawing.Size(112, 16);
			this.labelSataDriveLvl1.TabIndex = 70;
			this.labelSataDriveLvl1.Text = "SATA Tx Drive Level:";
			// 
			// cbxSataDriveLevel1
			// 
			this.cbxSataDriveLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Eight entries whose index is written straight into the 7150 SATA drive-level field;
			// the same positions are what SataDriveLevel1 maps to Configuration1RegisterData
			// codes. Some labels repeat a voltage, but each position is still a distinct index and
			// code.
			this.cbxSataDriveLevel1.Items.AddRange(new object[] {
																	"Min - (420mV)",
																	"1 - (500mV)     ",
																	"2 - (500mV)",
																	"3 - (620mV)",
																	"4 - (620mV)",
																	"5 - (740mV)",
																	"6 - (740mV)",
																	"Max - (920mV)"});
			this.cbxSataDriveLevel1.Location = new System.Drawing.Point(200, 192);
			this.cbxSataDriveLevel1.Name = "cbxSataDriveLevel";
			this.cbxSataDriveLevel1.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDriveLevel1.TabIndex = 69;
			// 
			// chkSataDeEmphasisEnabled
			// 
			this.chkSataDeEmphasisEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSataDeEmphasisEnabled.Location = new System.Drawing.Point(24, 288);
			this.chkSataDeEmphasisEnabled.Name = "chkSataDeEmphasisEnabled";
			this.chkSataDeEmphasisEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkSataDeEmphasisEnabled.TabIndex = 68;
			this.chkSataDeEmphasisEnabled.Text = "SATA De-Emphasis Enabled";
			this.chkSataDeEmphasisEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSataPreEmp
			// 
			this.labelSataPreEmp.AutoSize = true;
			this.labelSataPreEmp.Location = new System.Drawing.Point(24, 242);
			this.labelSataPreEmp.Name = "labelSataPreEmp";
			this.labelSataPreEmp.Size = new System.Drawing.Size(111, 16);
			this.labelSataPreEmp.TabIndex = 67;
			this.labelSataPreEmp.Text = "SATA Pre-Emphasis:";
			// 
			// cbxSataPreEmphasis
			// 
			this.cbxSataPreEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Pre-emphasis uses the same code table as the OOB threshold: Off writes no bits, and
			// L1 to L4 write 0x04 to 0x07 at shift7150SataPreEmphasis.
			this.cbxSataPreEmphasis.Items.AddRange(new object[] {
																	"Off",
																	"L1",
																	"L2",
																	"L3",
																	"L4"});
			this.cbxSataPreEmphasis.Location = new System.Drawing.Point(200, 240);
			this.cbxSataPreEmphasis.Name = "cbxSataPreEmphasis";
			this.cbxSataPreEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSataPreEmphasis.TabIndex = 66;
			// 
			// labelSasDriveLvl1
			// 
			this.labelSasDriveLvl1.AutoSize = true;
			this.labelSasDriveLvl1.Location = new System.Drawing.Point(24, 218);
			this.labelSasDriveLvl1.Name = "labelSasDriveLvl";
			this.labelSasDriveLvl1.Size = new System.Drawing.Size(105, 16);
			this.labelSasDriveLvl1.TabIndex = 65;
			this.labelSasDriveLvl1.Text = "SAS Tx Drive Level:";
			// 
			// cbxSasDriveLevel1
			// 
			this.cbxSasDriveLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Same eight-entry list as the SATA combo, so an index means the same level for SAS
			// and SATA in SasDriveLevel1 and in the 7150 packing.
			this.cbxSasDriveLevel1.Items.AddRange(new object[] {
																   "Min - (420mV)",
																   "1 - (500mV)     ",
																   "2 - (500mV)",
																   "3 - (620mV)",
																   "4 - (620mV)",
																   "5 - (740mV)",
																   "6 - (740mV)",
																   "Max - (920mV)"});
			this.cbxSasDriveLevel1.Location = new System.Drawing.Point(200, 216);
			this.cbxSasDriveLevel1.Name = "cbxSasDriveLevel";
			this.cbxSasDriveLevel1.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDriveLevel1.TabIndex = 64;
			// 
			// chkSasDeEmphasisEnabled
			// 
			this.chkSasDeEmphasisEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSasDeEmphasisEnabled.Location = new System.Drawing.Point(24, 312);
			this.chkSasDeEmphasisEnabled.Name = "chkSasDeEmphasisEnabled";
			this.chkSasDeEmphasisEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkSasDeEmphasisEnabled.TabIndex = 63;
			this.chkSasDeEmphasisEnabled.Text = "SAS De-Emphasis Enabled";
			this.chkSasDeEmphasisEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelSasPreEmp
			// 
			this.labelSasPreEmp.AutoSize = true;
			this.labelSasPreEmp.Location = new System.Drawing.Point(24, 266);
			this.labelSasPreEmp.Name = "labelSasPreEmp";
			this.labelSasPreEmp.Size = new System.Drawing.Size(104, 16);
			this.labelSasPreEmp.TabIndex = 62;
			this.labelSasPreEmp.Text = "SAS Pre-Emphasis:";
			// 
			// cbxSasPreEmphasis
			// 
			this.cbxSasPreEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSasPreEmphasis.Items.AddRange(new object[] {
																   "Off",
																   "L1",
																   "L2",
																   "L3",
																   "L4"});
			this.cbxSasPreEmphasis.Location = new System.Drawing.Point(200, 264);
			this.cbxSasPreEmphasis.Name = "cbxSasPreEmphasis";
			this.cbxSasPreEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSasPreEmphasis.TabIndex = 61;
			// 
			// cbxProgrammedMaximumPhysicalLinkRate
			// 
			this.cbxProgrammedMaximumPhysicalLinkRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Index 0 is 1.5 Gbps and index 1 is 3.0 Gbps; the two link-rate properties translate
			// between these positions and LinkRate values.
			this.cbxProgrammedMaximumPhysicalLinkRate.Items.AddRange(new object[] {
																					  "1.5 Gbps",
																					  "3.0 Gbps"});
			this.cbxProgrammedMaximumPhysicalLinkRate.Location = new System.Drawing.Point(200, 120);
			this.cbxProgrammedMaximumPhysicalLinkRate.Name = "cbxProgrammedMaximumPhysicalLinkRate";
			this.cbxProgrammedMaximumPhysicalLinkRate.Size = new System.Drawing.Size(112, 21);
			this.cbxProgrammedMaximumPhysicalLinkRate.TabIndex = 57;
			// 
			// cbxProgrammedMinimumPhysicalLinkRate
			// 
			this.cbxProgrammedMinimumPhysicalLinkRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProgrammedMinimumPhysicalLinkRate.Items.AddRange(new object[] {
																					  "1.5 Gbps",
																					  "3.0 Gbps"});
			this.cbxProgrammedMinimumPhysicalLinkRate.Location = new System.Drawing.Point(200, 96);
			this.cbxProgrammedMinimumPhysicalLinkRate.Name = "cbxProgrammedMinimumPhysicalLinkRate";
			this.cbxProgrammedMinimumPhysicalLinkRate.Size = new System.Drawing.Size(112, 21);
			this.cbxProgrammedMinimumPhysicalLinkRate.TabIndex = 56;
			// 
			// labelMaxPhyLinkRate
			// 
			this.labelMaxPhyLinkRate.AutoSize = true;
			this.labelMaxPhyLinkRate.Location = new System.Drawing.Point(24, 122);
			this.labelMaxPhyLinkRate.Name = "labelMaxPhyLinkRate";
			this.labelMaxPhyLinkRate.Size = new System.Drawing.Size(153, 16);
			this.labelMaxPhyLinkRate.TabIndex = 55;
			this.labelMaxPhyLinkRate.Text = "Maximum Physical Link Rate:";
			// 
			// labelMinPhyLinkRate
			// 
			this.labelMinPhyLinkRate.AutoSize = true;
			this.labelMinPhyLinkRate.Location = new System.Drawing.Point(24, 98);
			this.labelMinPhyLinkRate.Name = "labelMinPhyLinkRate";
			this.labelMinPhyLinkRate.Size = new System.Drawing.Size(150, 16);
			this.labelMinPhyLinkRate.TabIndex = 54;
			this.labelMinPhyLinkRate.Text = "Minimum Physical Link Rate:";
			// 
			// labelRoutingAttrib
			// 
			this.labelRoutingAttrib.AutoSize = true;
			this.labelRoutingAttrib.Location = new System.Drawing.Point(24, 50);
			this.labelRoutingAttrib.Name = "labelRoutingAttrib";
			this.labelRoutingAttrib.Size = new System.Drawing.Size(92, 16);
			this.labelRoutingAttrib.TabIndex = 50;
			this.labelRoutingAttrib.Text = "Routing Attribute:";
			// 
			// labelPPTmout
			// 
			this.labelPPTmout.AutoSize = true;
			this.labelPPTmout.Location = new System.Drawing.Point(24, 74);
			this.labelPPTmout.Name = "labelPPTmout";
			this.labelPPTmout.Size = new System.Drawing.Size(153, 16);
			this.labelPPTmout.TabIndex = 48;
			this.labelPPTmout.Text = "Partial Pathway Timeout (µs):";
			// 
			// cbxRoutingAttribute
			// 
			this.cbxRoutingAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// The order must match the RoutingAttribute getter's switch: index 0 Direct, 1
			// Subtractive, 2 Table.
			this.cbxRoutingAttribute.Items.AddRange(new object[] {
																	 "Direct",
																	 "Subtractive",
																	 "Table"});
			this.cbxRoutingAttribute.Location = new System.Drawing.Point(200, 48);
			this.cbxRoutingAttribute.Name = "cbxRoutingAttribute";
			this.cbxRoutingAttribute.Size = new System.Drawing.Size(112, 21);
			this.cbxRoutingAttribute.TabIndex = 51;
			// 
			// numPartialPathwayTimeout
			// 
			this.numPartialPathwayTimeout.Location = new System.Drawing.Point(200, 72);
			// The four ints are the low, middle and high 32 bits and the flags word of a decimal,
			// so this is 15 with no decimal places. Minimum keeps its default of 0, giving
			// PartialPathwayTimeout a range of 0 to 15, and BeginInit/EndInit around the setup
			// defers the range check until both Maximum and the default Value of 7 are in place.
			this.numPartialPathwayTimeout.Maximum = new System.Decimal(new int[] {
																					 15,
																					 0,
																					 0,
																					 0});
			this.numPartialPathwayTimeout.Name = "numPartialPathwayTimeout";
			this.numPartialPathwayTimeout.Size = new System.Drawing.Size(112, 20);
			this.numPartialPathwayTimeout.TabIndex = 49;
			this.numPartialPathwayTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numPartialPathwayTimeout.Value = new System.Decimal(new int[] {
																				   7,
																				   0,
																				   0,
																				   0});
			// 
			// chkPhyEnabled
			// 
			this.chkPhyEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkPhyEnabled.Location = new System.Drawing.Point(24, 24);
			this.chkPhyEnabled.Name = "chkEnabled";
			this.chkPhyEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkPhyEnabled.TabIndex = 47;
			this.chkPhyEnabled.Text = "PHY Enabled";
			this.chkPhyEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(32, 392);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.TabIndex = 46;
			this.btnSelectAll.Tag = "0";
			this.btnSelectAll.Text = "Select &All";
			// The same click handler is wired in both layouts; it rewrites this Text on every
			// click to show the next action.
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// frm7150PhyConfig
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(506, 537);
			// With ControlBox off there is no title-bar close or system menu, which leaves Ok and
			// Cancel as the visible ways to close the dialog.
			this.ControlBox = false;
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.labelSelectPhys);
			this.Controls.Add(this.clbPhys);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm7150PhyConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "7150 Family PHY Configuration";
			// Closing is wired in both layouts; it is where an OK close is validated.
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPhyConfig_Closing);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPartialPathwayTimeout)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion		

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent7154()
		{
			this.clbPhys = new System.Windows.Forms.CheckedListBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.chkSlew = new System.Windows.Forms.CheckBox();
			this.chkTxInvert = new System.Windows.Forms.CheckBox();
			this.chkRxInvert = new System.Windows.Forms.CheckBox();
			this.labelZones = new System.Windows.Forms.Label();
			this.clbZones = new System.Windows.Forms.CheckedListBox();
			this.chk4TxDriveLevelEnabled = new System.Windows.Forms.CheckBox();
			this.cbxEqualizationLevel = new System.Windows.Forms.ComboBox();
			this.labelSasDriveLvl1 = new System.Windows.Forms.Label();
			this.cbxSasDriveLevel1 = new System.Windows.Forms.ComboBox();
			this.labelSasDriveLvl2 = new System.Windows.Forms.Label();
			this.cbxSasDriveLevel2 = new System.Windows.Forms.ComboBox();
			this.chkResetAllErrorCounters = new System.Windows.Forms.CheckBox();
			this.labelOOB = new System.Windows.Forms.Label();
			this.cbxOobDetectThreshold = new System.Windows.Forms.ComboBox();
			this.labelEqualizationLvl = new System.Windows.Forms.Label();
			this.labelSataDriveLvl1 = new System.Windows.Forms.Label();
			this.cbxSataDriveLevel1 = new System.Windows.Forms.ComboBox();
			this.labelSataDeEmp = new System.Windows.Forms.Label();
			this.cbxSataDeEmphasis = new System.Windows.Forms.ComboBox();
			this.labelSataDriveLvl2 = new System.Windows.Forms.Label();
			this.cbxSataDriveLevel2 = new System.Windows.Forms.ComboBox();
			this.labelSasDeEmp = new System.Windows.Forms.Label();
			this.cbxSasDeEmphasis = new System.Windows.Forms.ComboBox();
			this.cbxProgrammedMaximumPhysicalLinkRate = new System.Windows.Forms.ComboBox();
			this.cbxProgrammedMinimumPhysicalLinkRate = new System.Windows.Forms.ComboBox();
			this.labelMaxPhyLinkRate = new System.Windows.Forms.Label();
			this.labelMinPhyLinkRate = new System.Windows.Forms.Label();
			this.labelRoutingAttrib = new System.Windows.Forms.Label();
			this.labelPPTmout = new System.Windows.Forms.Label();
			this.cbxRoutingAttribute = new System.Windows.Forms.ComboBox();
			this.numPartialPathwayTimeout = new System.Windows.Forms.NumericUpDown();
			this.chkPhyEnabled = new System.Windows.Forms.CheckBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnSelectAll = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numPartialPathwayTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// clbPhys
			// 
			this.clbPhys.BackColor = System.Drawing.SystemColors.Control;
			this.clbPhys.CheckOnClick = true;
			this.clbPhys.ColumnWidth = 50;
			// The PHY list is taller here than in the 7150 layout to line up with the taller
			// settings group.
			this.clbPhys.Location = new System.Drawing.Point(12, 27);
			this.clbPhys.MultiColumn = true;
			this.clbPhys.Name = "clbPhys";
			this.clbPhys.Size = new System.Drawing.Size(104, 379);
			this.clbPhys.TabIndex = 47;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(304, 600);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 46;
			this.btnCancel.Text = "&Cancel";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(12, 584);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(448, 4);
			this.panel1.TabIndex = 44;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.chkSlew);
			this.groupBox1.Controls.Add(this.chkTxInvert);
			this.groupBox1.Controls.Add(this.chkRxInvert);
			this.groupBox1.Controls.Add(this.labelZones);
			this.groupBox1.Controls.Add(this.clbZones);
			this.groupBox1.Controls.Add(this.chk4TxDriveLevelEnabled);
			this.groupBox1.Controls.Add(this.cbxEqualizationLevel);
			this.groupBox1.Controls.Add(this.labelSasDriveLvl1);
			this.groupBox1.Controls.Add(this.cbxSasDriveLevel1);
			this.groupBox1.Controls.Add(this.labelSasDriveLvl2);
			this.groupBox1.Controls.Add(this.cbxSasDriveLevel2);
			this.groupBox1.Controls.Add(this.chkResetAllErrorCounters);
			this.groupBox1.Controls.Add(this.labelOOB);
			this.groupBox1.Controls.Add(this.cbxOobDetectThreshold);
			this.groupBox1.Controls.Add(this.labelEqualizationLvl);
			this.groupBox1.Controls.Add(this.labelSataDriveLvl1);
			this.groupBox1.Controls.Add(this.cbxSataDriveLevel1);
			this.groupBox1.Controls.Add(this.labelSataDeEmp);
			this.groupBox1.Controls.Add(this.cbxSataDeEmphasis);
			this.groupBox1.Controls.Add(this.labelSataDriveLvl2);
			this.groupBox1.Controls.Add(this.cbxSataDriveLevel2);
			this.groupBox1.Controls.Add(this.labelSasDeEmp);
			this.groupBox1.Controls.Add(this.cbxSasDeEmphasis);
			this.groupBox1.Controls.Add(this.cbxProgrammedMaximumPhysicalLinkRate);
			this.groupBox1.Controls.Add(this.cbxProgrammedMinimumPhysicalLinkRate);
			this.groupBox1.Controls.Add(this.labelMaxPhyLinkRate);
			this.groupBox1.Controls.Add(this.labelMinPhyLinkRate);
			this.groupBox1.Controls.Add(this.labelRoutingAttrib);
			this.groupBox1.Controls.Add(this.labelPPTmout);
			this.groupBox1.Controls.Add(this.cbxRoutingAttribute);
			this.groupBox1.Controls.Add(this.numPartialPathwayTimeout);
			this.groupBox1.Controls.Add(this.chkPhyEnabled);
			this.groupBox1.Location = new System.Drawing.Point(124, 11);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(336, 525);
			this.groupBox1.TabIndex = 49;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Standard Configuration ";
			// 
			// chkSlew
			// 
			this.chkSlew.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSlew.Location = new System.Drawing.Point(24, 472);
			this.chkSlew.Name = "chkSlew";
			this.chkSlew.Size = new System.Drawing.Size(192, 24);
			this.chkSlew.TabIndex = 90;
			this.chkSlew.Text = "Slew Control:";
			this.chkSlew.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// chkSlew is always created in this layout but shown only for that exact version
			// string; IsSlew still reads and writes its Checked state when it is hidden.
			if (_fwVersion == "01.07")
				this.chkSlew.Visible = true;
			else
				this.chkSlew.Visible = false;
			// 
			// chkTxInvert
			// 
			this.chkTxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkTxInvert.Location = new System.Drawing.Point(24, 448);
			this.chkTxInvert.Name = "chkTxInvert";
			this.chkTxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkTxInvert.TabIndex = 87;
			this.chkTxInvert.Text = "PHY Tx Invert:";
			this.chkTxInvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkRxInvert
			// 
			this.chkRxInvert.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkRxInvert.Location = new System.Drawing.Point(24, 424);
			this.chkRxInvert.Name = "chkRxInvert";
			this.chkRxInvert.Size = new System.Drawing.Size(190, 24);
			this.chkRxInvert.TabIndex = 86;
			this.chkRxInvert.Text = "PHY Rx Invert:";
			this.chkRxInvert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelZones
			// 
			this.labelZones.AutoSize = true;
			this.labelZones.Location = new System.Drawing.Point(24, 360);
			this.labelZones.Name = "labelZones";
			this.labelZones.Size = new System.Drawing.Size(39, 16);
			this.labelZones.TabIndex = 85;
			this.labelZones.Text = "Zones:";
			// 
			// clbZones
			// 
			this.clbZones.BackColor = System.Drawing.SystemColors.Control;
			this.clbZones.CheckOnClick = true;
			this.clbZones.ColumnWidth = 54;
			// Nine zones, matching the nine-bit BitArray built by the Zones getter, so each
			// checked index maps to its own bit.
			this.clbZones.Items.AddRange(new object[] {
														  "0",
														  "1",
														  "2",
														  "3",
														  "4",
														  "5",
														  "6",
														  "7",
														  "8"});
			this.clbZones.Location = new System.Drawing.Point(24, 376);
			this.clbZones.MultiColumn = true;
			this.clbZones.Name = "clbZones";
			this.clbZones.Size = new System.Drawing.Size(296, 34);
			this.clbZones.TabIndex = 84;
			// 
			// chk4TxDriveLevelEnabled
			// 
			this.chk4TxDriveLevelEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chk4TxDriveLevelEnabled.Location = new System.Drawing.Point(24, 336);
			this.chk4TxDriveLevelEnabled.Name = "chk4TxDriveLevelEnabled";
			this.chk4TxDriveLevelEnabled.Size = new System.Drawing.Size(208, 24);
			this.chk4TxDriveLevelEnabled.TabIndex = 83;
			this.chk4TxDriveLevelEnabled.Text = "Separate OOB Drive Level Enabled";
			// Only this layout wires CheckedChanged; the handler enables the two OOB drive-level
			// combos while this box is checked and disables them otherwise.
			this.chk4TxDriveLevelEnabled.CheckedChanged += new System.EventHandler(this.chk4TxDriveLevelEnabled_CheckedChanged);
			// 
			// cbxEqualizationLevel
			// 
			this.cbxEqualizationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxEqualizationLevel.Items.AddRange(new object[] {
																	  "0  - Off",
																	  "1  - Minimum",
																	  "2",
																	  "3",
																	  "4",
																	  "5",
																	  "6",
																	  "7  - Maximum"});
			this.cbxEqualizationLevel.Location = new System.Drawing.Point(200, 168);
			this.cbxEqualizationLevel.Name = "cbxEqualizationLevel";
			this.cbxEqualizationLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxEqualizationLevel.TabIndex = 82;
			// 
			// labelSasDriveLvl1
			// 
			this.labelSasDriveLvl1.AutoSize = true;
			this.labelSasDriveLvl1.Location = new System.Drawing.Point(24, 240);
			this.labelSasDriveLvl1.Name = "labelSasDriveLvl";
			this.labelSasDriveLvl1.Size = new System.Drawing.Size(0, 16);
			this.labelSasDriveLvl1.TabIndex = 88;
			this.labelSasDriveLvl1.Text = "SAS Tx Drive Level:";
			// 
			// cbxSasDriveLevel1
			// 
			this.cbxSasDriveLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// The drive-level list depends on family: Family7154 gets four entries, Family715X_01
			// seven, and any other family, such as Family7154RevC, twelve. The twelve-entry order
			// is the one the REVC drive-level properties map to Configuration1RegisterData codes,
			// and for Family7154 the index is packed straight into the register.
			if (_expanderFamily == ExpanderFamily.Family7154)
			{
				this.cbxSasDriveLevel1.Items.AddRange(new object[] {
					"500-600 mV",
					"840-1028 mV",
					"1140-1438 mV",
					"Reserved"});
			}
			else if (_expanderFamily == ExpanderFamily.Family715X_01)
			{
				this.cbxSasDriveLevel1.Items.AddRange(new object[] {
																	   "510 mV",
																	   "615 mV",
																	   "859 mV",
																	   "1035 mV",
																	   "1199 mV",
																	   "1414 mV",
																	   "Reserved"});
			}
			else
			{
				this.cbxSasDriveLevel1.Items.AddRange(new object[] {
						"503 mV",
						"567 mV",
						"691 mV",
						"781 mV",
						"848 mV",
						"915 mV",
						"956 mV",
						"1185 mV",
						"1248 mV",
						"1325 mV",
						"1480 mV",
						"1759 mV"});
			}
			this.cbxSasDriveLevel1.Location = new System.Drawing.Point(200, 240);
			this.cbxSasDriveLevel1.Name = "cbxSasDriveLevel1";
			this.cbxSasDriveLevel1.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDriveLevel1.TabIndex = 80;
			// 
			// labelSasDriveLvl2
			// 
			this.labelSasDriveLvl2.AutoSize = true;
			this.labelSasDriveLvl2.Location = new System.Drawing.Point(24, 264);
			this.labelSasDriveLvl2.Name = "labelSasDriveLvl2";
			this.labelSasDriveLvl2.Size = new System.Drawing.Size(118, 16);
			this.labelSasDriveLvl2.TabIndex = 79;
			this.labelSasDriveLvl2.Text = "SAS OOB Drive Level:";
			// 
			// cbxSasDriveLevel2
			// 
			this.cbxSasDriveLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Same per-family list as cbxSasDriveLevel1, so a given index shows the same level in
			// the Tx and OOB combos.
			if (_expanderFamily == ExpanderFamily.Family7154)
			{
				this.cbxSasDriveLevel2.Items.AddRange(new object[] {
					"500-600 mV",
					"840-1028 mV",
					"1140-1438 mV",
					"Reserved"});
			}
			else if (_expanderFamily == ExpanderFamily.Family715X_01)
			{
				this.cbxSasDriveLevel2.Items.AddRange(new object[] {
																	   "510 mV",
																	   "615 mV",
																	   "859 mV",
																	   "1035 mV",
																	   "1199 mV",
																	   "1414 mV",
																	   "Reserved"});
			}
			else
			{
				this.cbxSasDriveLevel2.Items.AddRange(new object[] {
						"503 mV",
						"567 mV",
						"691 mV",
						"781 mV",
						"848 mV",
						"915 mV",
						"956 mV",
						"1185 mV",
						"1248 mV",
						"1325 mV",
						"1480 mV",
						"1759 mV"});
			}
			this.cbxSasDriveLevel2.Location = new System.Drawing.Point(200, 264);
			this.cbxSasDriveLevel2.Name = "cbxSasDriveLevel2";
			this.cbxSasDriveLevel2.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDriveLevel2.TabIndex = 78;
			// 
			// chkResetAllErrorCounters
			// 
			this.chkResetAllErrorCounters.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkResetAllErrorCounters.Location = new System.Drawing.Point(24, 496);
			this.chkResetAllErrorCounters.Name = "chkResetAllErrorCounters";
			this.chkResetAllErrorCounters.Size = new System.Drawing.Size(192, 24);
			this.chkResetAllErrorCounters.TabIndex = 75;
			this.chkResetAllErrorCounters.Text = "Reset All Error Counters";
			this.chkResetAllErrorCounters.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Hidden in this layout, so the user cannot change it here; ResetAllErrorCounters
			// still reads and writes its Checked state.
			this.chkResetAllErrorCounters.Visible = false;
			// 
			// labelOOB
			// 
			this.labelOOB.AutoSize = true;
			this.labelOOB.Location = new System.Drawing.Point(24, 146);
			this.labelOOB.Name = "labelOOB";
			this.labelOOB.Size = new System.Drawing.Size(156, 16);
			this.labelOOB.TabIndex = 74;
			this.labelOOB.Text = "OOB Signal Detect Threshold:";
			// 
			// cbxOobDetectThreshold
			// 
			this.cbxOobDetectThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Four threshold entries whose index is written straight into the 7154 OOB field by
			// Get7154Configuration1RegisterControls and read back with mask2Bits.
			this.cbxOobDetectThreshold.Items.AddRange(new object[] {
																	   "45 mV",
																	   "67 mV",
																	   "80 mV",
																	   "100 mV"});
			this.cbxOobDetectThreshold.Location = new System.Drawing.Point(200, 144);
			this.cbxOobDetectThreshold.Name = "cbxOobDetectThreshold";
			this.cbxOobDetectThreshold.Size = new System.Drawing.Size(112, 21);
			this.cbxOobDetectThreshold.TabIndex = 73;
			// 
			// labelEqualizationLvl
			// 
			this.labelEqualizationLvl.AutoSize = true;
			this.labelEqualizationLvl.Location = new System.Drawing.Point(24, 170);
			this.labelEqualizationLvl.Name = "labelEqualizationLvl";
			this.labelEqualizationLvl.Size = new System.Drawing.Size(99, 16);
			this.labelEqualizationLvl.TabIndex = 72;
			this.labelEqualizationLvl.Text = "Equalization Level:";
			// 
			// labelSataDriveLvl1
			// 
			this.labelSataDriveLvl1.AutoSize = true;
			this.labelSataDriveLvl1.Location = new System.Drawing.Point(24, 194);
			this.labelSataDriveLvl1.Name = "labelSataDriveLvl";
			this.labelSataDriveLvl1.Size = new System.Drawing.Size(0, 16);
			this.labelSataDriveLvl1.TabIndex = 89;
			this.labelSataDriveLvl1.Text = "SATA Tx Drive Level:";
			// 
			// cbxSataDriveLevel1
			// 
			this.cbxSataDriveLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// The SATA Tx drive-level list follows the same family rule as the SAS lists.
			if (_expanderFamily == ExpanderFamily.Family7154)
			{
				this.cbxSataDriveLevel1.Items.AddRange(new object[] {
																		"500-600 mV",
						"840-1028 mV",
						"1140-1438 mV",
						"Reserved"});
			}
			else if (_expanderFamily == ExpanderFamily.Family715X_01)
			{
				this.cbxSataDriveLevel1.Items.AddRange(new object[] {
																		"510 mV",
																		"615 mV",
																		"859 mV",
																		"1035 mV",
																		"1199 mV",
																		"1414 mV",
																		"Reserved"});
			}
			else
			{
				this.cbxSataDriveLevel1.Items.AddRange(new object[] {
						"503 mV",
						"567 mV",
						"691 mV",
						"781 mV",
						"848 mV",
						"915 mV",
						"956 mV",
						"1185 mV",
						"1248 mV",
						"1325 mV",
						"1480 mV",
						"1759 mV"});
			}
			this.cbxSataDriveLevel1.Location = new System.Drawing.Point(200, 192);
			this.cbxSataDriveLevel1.Name = "cbxSataDriveLevel1";
			this.cbxSataDriveLevel1.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDriveLevel1.TabIndex = 69;
			// 
			// labelSataDeEmp
			// 
			this.labelSataDeEmp.AutoSize = true;
			this.labelSataDeEmp.Location = new System.Drawing.Point(24, 288);
			this.labelSataDeEmp.Name = "labelSataDeEmp";
			this.labelSataDeEmp.Size = new System.Drawing.Size(108, 16);
			this.labelSataDeEmp.TabIndex = 67;
			this.labelSataDeEmp.Text = "SATA De-Emphasis:";
			// 
			// cbxSataDeEmphasis
			// 
			this.cbxSataDeEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Sixteen entries, so the index equals the 7154 de-emphasis field value read back with
			// mask4Bits; for example index 9, labelled 1:0.94, is packed as 9 shifted left by
			// shift7154SataDeEmphasisSelect.
			this.cbxSataDeEmphasis.Items.AddRange(new object[] {
																   "0 - 1:1  (Off)",
																   "1 - 1:0.88",
																   "2 - 1:0.75",
																   "3 - 1:0.62",
																   "4 - 1:0.50",
																   "5 - Disabled",
																   "6 - Disabled",
																   "7 - Reserved",
																   "8 - 1:1  (Off)",
																   "9 - 1:0.94",
																   "10 - 1:0.81",
																   "11 - 1:0.68",
																   "12 - 1:0.55",
																   "13 - Disabled",
																   "14 - Disabled",
																   "15 - Reserved"});
			this.cbxSataDeEmphasis.Location = new System.Drawing.Point(200, 288);
			this.cbxSataDeEmphasis.Name = "cbxSataDeEmphasis";
			this.cbxSataDeEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDeEmphasis.TabIndex = 66;
			// 
			// labelSataDriveLvl2
			// 
			this.labelSataDriveLvl2.AutoSize = true;
			this.labelSataDriveLvl2.Location = new System.Drawing.Point(24, 218);
			this.labelSataDriveLvl2.Name = "labelSataDriveLvl2";
			this.labelSataDriveLvl2.Size = new System.Drawing.Size(125, 16);
			this.labelSataDriveLvl2.TabIndex = 65;
			this.labelSataDriveLvl2.Text = "SATA OOB Drive Level:";
			// 
			// cbxSataDriveLevel2
			// 
			this.cbxSataDriveLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cbxSataDriveLevel2.DropDownStyle = ComboBoxStyle.DropDownList;
			// OOB drive-level list with the same family rule; the combo starts enabled and is
			// disabled only when chk4TxDriveLevelEnabled changes or
			// Set7154Configuration1RegisterControls runs with the flag clear.
			if (_expanderFamily == ExpanderFamily.Family7154)
			{
				this.cbxSataDriveLevel2.Items.AddRange(new object[] {
																		"500-600 mV",
						"840-1028 mV",
						"1140-1438 mV",
						"Reserved"});
			}
			else if (_expanderFamily == ExpanderFamily.Family715X_01)
			{
				this.cbxSataDriveLevel2.Items.AddRange(new object[] {
																		"510 mV",
																		"615 mV",
																		"859 mV",
																		"1035 mV",
																		"1199 mV",
																		"1414 mV",
																		"Reserved"});
			}
			else
			{
				this.cbxSataDriveLevel2.Items.AddRange(new object[] {
						"503 mV",
						"567 mV",
						"691 mV",
						"781 mV",
						"848 mV",
						"915 mV",
						"956 mV",
						"1185 mV",
						"1248 mV",
						"1325 mV",
						"1480 mV",
						"1759 mV"});
			}
			this.cbxSataDriveLevel2.Location = new System.Drawing.Point(200, 216);
			this.cbxSataDriveLevel2.Name = "cbxSataDriveLevel2";
			this.cbxSataDriveLevel2.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDriveLevel2.TabIndex = 64;
			// 
			// labelSasDeEmp
			// 
			this.labelSasDeEmp.AutoSize = true;
			this.labelSasDeEmp.Location = new System.Drawing.Point(24, 312);
			this.labelSasDeEmp.Name = "labelSasDeEmp";
			this.labelSasDeEmp.Size = new System.Drawing.Size(101, 16);
			this.labelSasDeEmp.TabIndex = 62;
			this.labelSasDeEmp.Text = "SAS De-Emphasis:";
			// 
			// cbxSasDeEmphasis
			// 
			this.cbxSasDeEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Same sixteen-entry list as the SATA de-emphasis combo, packed at
			// shift7154SasDeEmphasisSelect.
			this.cbxSasDeEmphasis.Items.AddRange(new object[] {
																  "0 - 1:1  (Off)",
																  "1 - 1:0.88",
																  "2 - 1:0.75",
																  "3 - 1:0.62",
																  "4 - 1:0.50",
																  "5 - Disabled",
																  "6 - Disabled",
																  "7 - Reserved",
																  "8 - 1:1  (Off)",
																  "9 - 1:0.94",
																  "10 - 1:0.81",
																  "11 - 1:0.68",
																  "12 - 1:0.55",
																  "13 - Disabled",
																  "14 - Disabled",
																  "15 - Reserved"});
			this.cbxSasDeEmphasis.Location = new System.Drawing.Point(200, 312);
			this.cbxSasDeEmphasis.Name = "cbxSasDeEmphasis";
			this.cbxSasDeEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDeEmphasis.TabIndex = 61;
			// 
			// cbxProgrammedMaximumPhysicalLinkRate
			// 
			this.cbxProgrammedMaximumPhysicalLinkRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// The link-rate lists match the 7150 layout, so the two link-rate properties behave
			// the same under either layout.
			this.cbxProgrammedMaximumPhysicalLinkRate.Items.AddRange(new object[] {
																					  "1.5 Gbps",
																					  "3.0 Gbps"});
			this.cbxProgrammedMaximumPhysicalLinkRate.Location = new System.Drawing.Point(200, 120);
			this.cbxProgrammedMaximumPhysicalLinkRate.Name = "cbxProgrammedMaximumPhysicalLinkRate";
			this.cbxProgrammedMaximumPhysicalLinkRate.Size = new System.Drawing.Size(112, 21);
			this.cbxProgrammedMaximumPhysicalLinkRate.TabIndex = 57;
			// 
			// cbxProgrammedMinimumPhysicalLinkRate
			// 
			this.cbxProgrammedMinimumPhysicalLinkRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxProgrammedMinimumPhysicalLinkRate.Items.AddRange(new object[] {
																					  "1.5 Gbps",
																					  "3.0 Gbps"});
			this.cbxProgrammedMinimumPhysicalLinkRate.Location = new System.Drawing.Point(200, 96);
			this.cbxProgrammedMinimumPhysicalLinkRate.Name = "cbxProgrammedMinimumPhysicalLinkRate";
			this.cbxProgrammedMinimumPhysicalLinkRate.Size = new System.Drawing.Size(112, 21);
			this.cbxProgrammedMinimumPhysicalLinkRate.TabIndex = 56;
			// 
			// labelMaxPhyLinkRate
			// 
			this.labelMaxPhyLinkRate.AutoSize = true;
			this.labelMaxPhyLinkRate.Location = new System.Drawing.Point(24, 122);
			this.labelMaxPhyLinkRate.Name = "labelMaxPhyLinkRate";
			this.labelMaxPhyLinkRate.Size = new System.Drawing.Size(153, 16);
			this.labelMaxPhyLinkRate.TabIndex = 55;
			this.labelMaxPhyLinkRate.Text = "Maximum Physical Link Rate:";
			// 
			// labelMinPhyLinkRate
			// 
			this.labelMinPhyLinkRate.AutoSize = true;
			this.labelMinPhyLinkRate.Location = new System.Drawing.Point(24, 98);
			this.labelMinPhyLinkRate.Name = "labelMinPhyLinkRate";
			this.labelMinPhyLinkRate.Size = new System.Drawing.Size(150, 16);
			this.labelMinPhyLinkRate.TabIndex = 54;
			this.labelMinPhyLinkRate.Text = "Minimum Physical Link Rate:";
			// 
			// labelRoutingAttrib
			// 
			this.labelRoutingAttrib.AutoSize = true;
			this.labelRoutingAttrib.Location = new System.Drawing.Point(24, 50);
			this.labelRoutingAttrib.Name = "labelRoutingAttrib";
			this.labelRoutingAttrib.Size = new System.Drawing.Size(92, 16);
			this.labelRoutingAttrib.TabIndex = 50;
			this.labelRoutingAttrib.Text = "Routing Attribute:";
			// 
			// labelPPTmout
			// 
			this.labelPPTmout.AutoSize = true;
			this.labelPPTmout.Location = new System.Drawing.Point(24, 74);
			this.labelPPTmout.Name = "labelPPTmout";
			this.labelPPTmout.Size = new System.Drawing.Size(153, 16);
			this.labelPPTmout.TabIndex = 48;
			this.labelPPTmout.Text = "Partial Pathway Timeout (µs):";
			// 
			// cbxRoutingAttribute
			// 
			this.cbxRoutingAttribute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxRoutingAttribute.Items.AddRange(new object[] {
																	 "Direct",
																	 "Subtractive",
																	 "Table"});
			this.cbxRoutingAttribute.Location = new System.Drawing.Point(200, 48);
			this.cbxRoutingAttribute.Name = "cbxRoutingAttribute";
			this.cbxRoutingAttribute.Size = new System.Drawing.Size(112, 21);
			this.cbxRoutingAttribute.TabIndex = 51;
			// 
			// numPartialPathwayTimeout
			// 
			this.numPartialPathwayTimeout.Location = new System.Drawing.Point(200, 72);
			this.numPartialPathwayTimeout.Maximum = new System.Decimal(new int[] {
																					 15,
																					 0,
																					 0,
																					 0});
			this.numPartialPathwayTimeout.Name = "numPartialPathwayTimeout";
			this.numPartialPathwayTimeout.Size = new System.Drawing.Size(112, 20);
			this.numPartialPathwayTimeout.TabIndex = 49;
			this.numPartialPathwayTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numPartialPathwayTimeout.Value = new System.Decimal(new int[] {
																				   7,
																				   0,
																				   0,
																				   0});
			// 
			// chkPhyEnabled
			// 
			this.chkPhyEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkPhyEnabled.Location = new System.Drawing.Point(24, 24);
			this.chkPhyEnabled.Name = "chkPhyEnabled";
			this.chkPhyEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkPhyEnabled.TabIndex = 47;
			this.chkPhyEnabled.Text = "PHY Enabled";
			this.chkPhyEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Ok and Cancel sit lower than in the 7150 layout, below the taller group box and
			// divider.
			this.btnOk.Location = new System.Drawing.Point(384, 600);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 45;
			this.btnOk.Text = "&Ok";
			// 
			// btnSelectAll
			// 
			this.btnSelectAll.Location = new System.Drawing.Point(32, 416);
			this.btnSelectAll.Name = "btnSelectAll";
			this.btnSelectAll.TabIndex = 50;
			this.btnSelectAll.Tag = "0";
			this.btnSelectAll.Text = "Select &All";
			this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
			// 
			// frmPhyConfig
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			// The client area is taller than the 7150 layout's to fit the extra drive-level and
			// de-emphasis rows.
			this.ClientSize = new System.Drawing.Size(482, 633);
			this.ControlBox = false;
			this.Controls.Add(this.btnSelectAll);
			this.Controls.Add(this.clbPhys);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmPhyConfig";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "7154 Family PHY Configuration";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmPhyConfig_Closing);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numPartialPathwayTimeout)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Number of PHY entries; the getter reports the current item count and the setter rebuilds
		/// the list.
		/// </summary>
		public int PhyCount
		{
			get
			{
				return clbPhys.Items.Count;
			}
			set
			{
				// Rebuilding the list drops every check, so PhyCount has to be set before any PHY
				// selection is restored; a count of zero or less leaves the list empty.
				clbPhys.Items.Clear();
				for (int i = 0; i < value; i++)
					clbPhys.Items.Add(i.ToString() );
			}
		}
				
		/// <summary>
		/// Indices of the checked PHYs; because PhyCount labels item i with i, each index is the
		/// PHY number. With nothing checked it returns an empty array, which OK allows only while
		/// selectPhyWarning is false.
		/// </summary>
		public int[] Phys
		{
			get
			{
				// The array is sized from the checked count and then filled in the collection's
				// order; with PHYs 0, 3 and 5 checked the result is {0, 3, 5}.
				int[] phys = new int[clbPhys.CheckedIndices.Count];
				for (int i = 0; i < clbPhys.CheckedIndices.Count; i++)
					phys[i] = clbPhys.CheckedIndices[i];

				return phys;
			}
		}
		public bool IsEnabled
		{
			get
			{
				return chkPhyEnabled.Checked;
			}
			set
			{
				chkPhyEnabled.Checked = value;
			}
		}

		/// <summary>
		/// Mirrors chkSlew, which only InitializeComponent7154 creates; its state is kept apart
		/// from the LinkRate SLEWON values handled by the link-rate setters.
		/// </summary>
		public bool IsSlew
		{
			get
			{
				return chkSlew.Checked;
			}
			set
			{
				chkSlew.Checked = value;
			}
		}

		/// <summary>
		/// Maps the minimum link-rate combo to LinkRate; with no selection (SelectedIndex -1) the
		/// getter falls back to Rate_1_5GBPS.
		/// </summary>
		public LinkRate ProgrammedMinimumPhysicalLinkRate
		{
			get
			{
				switch (cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex)
				{
					case 0:
						return LinkRate.Rate_1_5GBPS;
					case 1:
						return LinkRate.Rate_3_0GBPS;
					default:
						return  LinkRate.Rate_1_5GBPS;
				}
			}
			set
			{
				switch(value)
				{
					case LinkRate.Rate_1_5GBPS:
						cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex = 0;
						break;
					case LinkRate.Rate_3_0GBPS:
						cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex = 1;
						break;
					// The SLEWON variants select the same entry as their plain rates, so reading
					// the property back yields the plain rate; Rate_3_0GBPS_SLEWON selects index 1
					// and reads back as Rate_3_0GBPS.
					case LinkRate.Rate_1_5GBPS_SLEWON:
						cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex = 0;
						break; 
					case LinkRate.Rate_3_0GBPS_SLEWON:
						cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex = 1;
						break; 
					default:
						cbxProgrammedMinimumPhysicalLinkRate.SelectedIndex = 0;
						break;
				}
			}
		}

		/// <summary>
		/// Same mapping for the maximum rate, but its fallback is 3.0 Gbps in both directions: no
		/// selection reads as Rate_3_0GBPS, and any value other than the two plain rates, SLEWON
		/// variants included, selects index 1.
		/// </summary>
		public LinkRate ProgrammedMaximumPhysicalLinkRate
		{
			get
			{
				switch (cbxProgrammedMaximumPhysicalLinkRate.SelectedIndex)
				{
					case 0:
						return LinkRate.Rate_1_5GBPS;
					case 1:
						return LinkRate.Rate_3_0GBPS;
					default:
						return  LinkRate.Rate_3_0GBPS;
				}
			}
			set
			{
				switch(value)
				{
					case LinkRate.Rate_1_5GBPS:
						cbxProgrammedMaximumPhysicalLinkRate.SelectedIndex = 0;
						break;
					case LinkRate.Rate_3_0GBPS:
						cbxProgrammedMaximumPhysicalLinkRate.SelectedIndex = 1;
						break;
					default:
						cbxProgrammedMaximumPhysicalLinkRate.SelectedIndex = 1;
						break;
				}
			}
		}

		public int PartialPathwayTimeout
		{
			get
			{
				// The cast truncates the decimal Value; the control shows no decimal places by
				// default, so it holds whole numbers from 0 to 15.
				return (int) numPartialPathwayTimeout.Value;
			}
			set
			{
				// Assigning a value outside 0 to 15 makes NumericUpDown throw
				// ArgumentOutOfRangeException.
				numPartialPathwayTimeout.Value = value;
			}
		}

		public BitArray Zones
		{
			get
			{
				// Nine bits cover zones 0 to 8 of the 7154 layout; all start false so unchecked
				// zones read as false.
				BitArray bitarray = new BitArray(9, false);

				// Each checked zone index sets its bit, so zones 0 and 2 checked give bits 0 and 2
				// true and the other seven false.
				foreach(int index in this.clbZones.CheckedIndices)
					bitarray[index] = true;

				return bitarray;
			}
			set
			{
				// This reads one bit for each zone in the list, value[0] to value[3] for the 7150
				// and value[0] to value[8] otherwise, so the array passed in must hold that many.
				for (int i = 0; i < clbZones.Items.Count; i++)
				{
					// Passing false clears any zone that value leaves unset, so afterwards the
					// checks match the array exactly rather than being added to the earlier ones.
					clbZones.SetItemChecked(i, value[i]);
				}
			}
		}

		/// <summary>
		/// The getter maps the three combo entries by position and returns Direct when nothing is
		/// selected.
		/// </summary>
		public RoutingAttribute RoutingAttribute
		{
			get
			{
				switch (cbxRoutingAttribute.SelectedIndex)
				{
					case 0:
						return RoutingAttribute.Direct;
					case 1:
						return RoutingAttribute.Subtractive;
					case 2:
						return RoutingAttribute.Table;
				}
				return RoutingAttribute.Direct;
			}

			set
			{
				// Uses the enum's numeric value as the index, so it agrees with the getter only
				// when Direct, Subtractive and Table have the values 0, 1 and 2; a value above 2
				// or below -1 makes SelectedIndex throw ArgumentOutOfRangeException.
				cbxRoutingAttribute.SelectedIndex = (int) value;
			}
    
		}

		/// <summary>
		/// Packs or unpacks the Configuration 1 register from the layout's controls; Family7154,
		/// Family715X_01 and Family7154RevC use the 7154 field layout and any other family the 7150
		/// one.
		/// </summary>
		public uint Configuration1Register
		{
			get
			{
				if(_expanderFamily == ExpanderFamily.Family7154 || _expanderFamily == ExpanderFamily.Family715X_01 || _expanderFamily == ExpanderFamily.Family7154RevC)
                {
					return  Get7154Configuration1RegisterControls();
                }
				else
				{
					return Get7150Configuration1RegisterControls();
				}
      		}
			set
			{
				// For Family7154 and for the 7150 helper the setter also rewrites the drive-level
				// combos, so a drive-level property set before this one can be overwritten; for
				// Family715X_01 and Family7154RevC the drive-level combos are left as they are.
				if (_expanderFamily == ExpanderFamily.Family7154 || _expanderFamily == ExpanderFamily.Family715X_01 || _expanderFamily == ExpanderFamily.Family7154RevC)
				{
					Set7154Configuration1RegisterControls(value);
				}
				else
				{
					Set7150Configuration1RegisterControls(value);
				}
			}
		}
		/// <summary>
		/// Translates the SAS Tx drive-level combo index to a Configuration1RegisterData code and
		/// back; indices 0 to 7 alternate between value7154 and value21548 codes. An index outside
		/// 0 to 7, or no selection, reads as value7154DriveLevelMin.
		/// </summary>
		public int SasDriveLevel1
		{
			get
			{
				switch (this.cbxSasDriveLevel1.SelectedIndex)
				{
					case 0:
						return Configuration1RegisterData.value7154DriveLevelMin;
					case 1:
						return Configuration1RegisterData.value7154DriveLevel1;
					case 2:
						return Configuration1RegisterData.value21548DriveLevel1;
					case 3:
						return Configuration1RegisterData.value7154DriveLevel2;
					case 4:
						return Configuration1RegisterData.value21548DriveLevel2;
					case 5:
						return Configuration1RegisterData.value7154DriveLevel3;
					case 6:
						return Configuration1RegisterData.value21548DriveLevel3;
					case 7:
						return Configuration1RegisterData.value7154DriveLevel4;
					default:
						return Configuration1RegisterData.value7154DriveLevelMin;
				}
			}

			set
			{
				// Case labels require the Configuration1RegisterData members to be distinct
				// compile-time constants. A code with no case selects index 0, and
				// value7154DriveLevel4 selects index 7, which needs a combo with at least eight
				// entries or SelectedIndex throws ArgumentOutOfRangeException.
				switch (value)
				{
					case Configuration1RegisterData.value7154DriveLevel1:
						this.cbxSasDriveLevel1.SelectedIndex = 1;
						break;
					case Configuration1RegisterData.value7154DriveLevel2:
						this.cbxSasDriveLevel1.SelectedIndex = 3;
						break;
					case Configuration1RegisterData.value7154DriveLevel3:
						this.cbxSasDriveLevel1.SelectedIndex = 5;
						break;
					case Configuration1RegisterData.value7154DriveLevel4:
						this.cbxSasDriveLevel1.SelectedIndex = 7;
						break;
					case Configuration1RegisterData.value7154DriveLevelMin:
						this.cbxSasDriveLevel1.SelectedIndex = 0;
						break;
					case Configuration1RegisterData.value21548DriveLevel1:
						this.cbxSasDriveLevel1.SelectedIndex = 2;
						break;
					case Configuration1RegisterData.value21548DriveLevel2:
						this.cbxSasDriveLevel1.SelectedIndex = 4;
						break;
					case Configuration1RegisterData.value21548DriveLevel3:
						this.cbxSasDriveLevel1.SelectedIndex = 6;
						break;
					default:
						this.cbxSasDriveLevel1.SelectedIndex = 0;
						break;
				}
			}
		}
		/// <summary>
		/// Same kind of translation for the twelve-entry list built for families other than
		/// Family7154 and Family715X_01. Positions do not follow the constant names in order: index
		/// 0 is value7154REVCDriveLevelAmp4, index 1 value7154REVCDriveLevelAmpMaximum and index 11
		/// value7154REVCDriveLevelAmp1.
		/// </summary>
		public int SasDriveLevel17154REVC
		{
			get
			{
				switch (this.cbxSasDriveLevel1.SelectedIndex)
				{
					case 0:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp4;
					case 1:
						return Configuration1RegisterData.value7154REVCDriveLevelAmpMaximum;
					case 2:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_75;
					case 3:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2;
					case 4:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_5;
					case 5:
						return Configuration1RegisterData.value7154REVCDriveLevelAmpMinimum;
					case 6:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp11;
					case 7:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_25;
					case 8:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp9;
					case 9:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp10;
					case 10:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp3;
					case 11:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp1;
					default:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp1;
				}
			}
			set
			{
				// Each of the twelve codes selects its own index, so reading after writing returns
				// the same code; value7154REVCDriveLevelAmp2 selects index 3 and reads back as
				// Amp2. Unknown codes select index 11, matching the getter's fallback of
				// value7154REVCDriveLevelAmp1.
				switch (value)
				{
					case Configuration1RegisterData.value7154REVCDriveLevelAmpMaximum:
						this.cbxSasDriveLevel1.SelectedIndex = 1;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmpMinimum:
						this.cbxSasDriveLevel1.SelectedIndex = 5;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp11:
						this.cbxSasDriveLevel1.SelectedIndex = 6;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp3:
						this.cbxSasDriveLevel1.SelectedIndex = 10;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp10:
						this.cbxSasDriveLevel1.SelectedIndex = 9;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp1:
						this.cbxSasDriveLevel1.SelectedIndex = 11;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2:
						this.cbxSasDriveLevel1.SelectedIndex = 3;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp9:
						this.cbxSasDriveLevel1.SelectedIndex = 8;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp4:
						this.cbxSasDriveLevel1.SelectedIndex = 0;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_5:
						this.cbxSasDriveLevel1.SelectedIndex = 4;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_25:
						this.cbxSasDriveLevel1.SelectedIndex = 7;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_75:
						this.cbxSasDriveLevel1.SelectedIndex = 2;
						break;
					default:
						this.cbxSasDriveLevel1.SelectedIndex = 11;
						break;
				}
			}
		}

		/// <summary>
		/// Same index-to-code table as SasDriveLevel1, applied to the SAS OOB drive-level combo,
		/// with value7154DriveLevelMin and index 0 as the fallback in both directions.
		/// </summary>
		public int SasDriveLevel2
		{
			get
			{
				switch (this.cbxSasDriveLevel2.SelectedIndex)
				{
					case 0:
						return Configuration1RegisterData.value7154DriveLevelMin;
					case 1:
						return Configuration1RegisterData.value7154DriveLevel1;
					case 2:
						return Configuration1RegisterData.value21548DriveLevel1;
					case 3:
						return Configuration1RegisterData.value7154DriveLevel2;
					case 4:
						return Configuration1RegisterData.value21548DriveLevel2;
					case 5:
						return Configuration1RegisterData.value7154DriveLevel3;
					case 6:
						return Configuration1RegisterData.value21548DriveLevel3;
					case 7:
						return Configuration1RegisterData.value7154DriveLevel4;
					default:
						return Configuration1RegisterData.value7154DriveLevelMin;
				}
			}
			set
			{
				switch(value)
				{
					case Configuration1RegisterData.value7154DriveLevel1:
						this.cbxSasDriveLevel2.SelectedIndex = 1;
						break;
					case Configuration1RegisterData.value7154DriveLevel2:
						this.cbxSasDriveLevel2.SelectedIndex = 3;
						break;
					case Configuration1RegisterData.value7154DriveLevel3:
						this.cbxSasDriveLevel2.SelectedIndex = 5;
						break;
					case Configuration1RegisterData.value7154DriveLevel4:
						this.cbxSasDriveLevel2.SelectedIndex = 6;
						break;
					case Configuration1RegisterData.value7154DriveLevelMin:
						this.cbxSasDriveLevel2.SelectedIndex = 0;
						break;
					case Configuration1RegisterData.value21548DriveLevel1:
						this.cbxSasDriveLevel2.SelectedIndex = 2;
						break;
					case Configuration1RegisterData.value21548DriveLevel2:
						this.cbxSasDriveLevel2.SelectedIndex = 4;
						break;
					case Configuration1RegisterData.value21548DriveLevel3:
						this.cbxSasDriveLevel2.SelectedIndex = 6;
						break;
					default:
						this.cbxSasDriveLevel2.SelectedIndex = 0;
						break;
				}
			}
		}
		/// <summary>
		/// Twelve-entry translation for the SAS OOB combo; the getter and setter both fall back to
		/// index 11, value7154REVCDriveLevelAmp1.
		/// </summary>
		public int SasDriveLevel27154REVC
		{
			get
			{
				switch (this.cbxSasDriveLevel2.SelectedIndex)
				{
					case 0:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp4;
					case 1:
						return Configuration1RegisterData.value7154REVCDriveLevelAmpMaximum;
					case 2:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_75;
					case 3:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2;
					case 4:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_5;
					case 5:
						return Configuration1RegisterData.value7154REVCDriveLevelAmpMinimum;
					case 6:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp11;
					case 7:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_25;
					case 8:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp9;
					case 9:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp10;
					case 10:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp3;
					case 11:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp1;
					default:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp1;
				}
			}
			set
			{
				switch (value)
				{
					case Configuration1RegisterData.value7154REVCDriveLevelAmpMaximum:
						this.cbxSasDriveLevel2.SelectedIndex = 1;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmpMinimum:
						this.cbxSasDriveLevel2.SelectedIndex = 5;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp11:
						this.cbxSasDriveLevel2.SelectedIndex = 6;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp3:
						this.cbxSasDriveLevel2.SelectedIndex = 10;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp10:
						this.cbxSasDriveLevel2.SelectedIndex = 9;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp1:
						this.cbxSasDriveLevel2.SelectedIndex = 11;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2:
						this.cbxSasDriveLevel2.SelectedIndex = 3;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp9:
						this.cbxSasDriveLevel2.SelectedIndex = 8;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp4:
						this.cbxSasDriveLevel2.SelectedIndex = 0;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_5:
						this.cbxSasDriveLevel2.SelectedIndex = 4;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_25:
						this.cbxSasDriveLevel2.SelectedIndex = 7;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_75:
						this.cbxSasDriveLevel2.SelectedIndex = 2;
						break;
					default:
						this.cbxSasDriveLevel2.SelectedIndex = 11;
						break;
				}
			}
		}
		/// <summary>
		/// Same code table as SasDriveLevel1 for the SATA Tx drive-level combo; no selection or an
		/// unknown code maps to index 0 and value7154DriveLevelMin.
		/// </summary>
		public int SataDriveLevel1
		{
			get
			{
				switch (this.cbxSataDriveLevel1.SelectedIndex)
				{
					case 0:
						return Configuration1RegisterData.value7154DriveLevelMin;
					case 1:
						return Configuration1RegisterData.value7154DriveLevel1;
					case 2:
						return Configuration1RegisterData.value21548DriveLevel1;
					case 3:
						return Configuration1RegisterData.value7154DriveLevel2;
					case 4:
						return Configuration1RegisterData.value21548DriveLevel2;
					case 5:
						return Configuration1RegisterData.value7154DriveLevel3;
					case 6:
						return Configuration1RegisterData.value21548DriveLevel3;
					case 7:
						return Configuration1RegisterData.value7154DriveLevel4;
					default:
						return Configuration1RegisterData.value7154DriveLevelMin;
				}
			}
			set
			{
				switch(value)
				{
					case Configuration1RegisterData.value7154DriveLevel1:
						this.cbxSataDriveLevel1.SelectedIndex = 1;
						break;
					case Configuration1RegisterData.value7154DriveLevel2:
						this.cbxSataDriveLevel1.SelectedIndex = 3;
						break;
					case Configuration1RegisterData.value7154DriveLevel3:
						this.cbxSataDriveLevel1.SelectedIndex = 5;
						break;
					case Configuration1RegisterData.value7154DriveLevel4:
						this.cbxSataDriveLevel1.SelectedIndex = 6;
						break;
					case Configuration1RegisterData.value7154DriveLevelMin:
						this.cbxSataDriveLevel1.SelectedIndex = 0;
						break;
					case Configuration1RegisterData.value21548DriveLevel1:
						this.cbxSataDriveLevel1.SelectedIndex = 2;
						break;
					case Configuration1RegisterData.value21548DriveLevel2:
						this.cbxSataDriveLevel1.SelectedIndex = 4;
						break;
					case Configuration1RegisterData.value21548DriveLevel3:
						this.cbxSataDriveLevel1.SelectedIndex = 6;
						break;
					default:
						this.cbxSataDriveLevel1.SelectedIndex = 0;
						break;
				}
			}
		}
		/// <summary>
		/// SATA Tx twelve-entry translation; unlike the SAS version, its fallback is index 2,
		/// value7154REVCDriveLevelAmp2_75, in both getter and setter.
		/// </summary>
		public int SataDriveLevel17154REVC
		{
			get
			{
				switch (this.cbxSataDriveLevel1.SelectedIndex)
				{
					case 0:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp4;
					case 1:
						return Configuration1RegisterData.value7154REVCDriveLevelAmpMaximum;
					case 2:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_75;
					case 3:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2;
					case 4:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_5;
					case 5:
						return Configuration1RegisterData.value7154REVCDriveLevelAmpMinimum;
					case 6:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp11;
					case 7:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_25;
					case 8:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp9;
					case 9:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp10;
					case 10:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp3;
					case 11:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp1;
					default:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_75;
				}
			}
			set
			{
				switch (value)
				{
					case Configuration1RegisterData.value7154REVCDriveLevelAmpMaximum:
						this.cbxSataDriveLevel1.SelectedIndex = 1;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmpMinimum:
						this.cbxSataDriveLevel1.SelectedIndex = 5;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp11:
						this.cbxSataDriveLevel1.SelectedIndex = 6;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp3:
						this.cbxSataDriveLevel1.SelectedIndex = 10;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp10:
						this.cbxSataDriveLevel1.SelectedIndex = 9;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp1:
						this.cbxSataDriveLevel1.SelectedIndex = 11;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2:
						this.cbxSataDriveLevel1.SelectedIndex = 3;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp9:
						this.cbxSataDriveLevel1.SelectedIndex = 8;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp4:
						this.cbxSataDriveLevel1.SelectedIndex = 0;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_5:
						this.cbxSataDriveLevel1.SelectedIndex = 4;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_25:
						this.cbxSataDriveLevel1.SelectedIndex = 7;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_75:
						this.cbxSataDriveLevel1.SelectedIndex = 2;
						break;
					default:
						this.cbxSataDriveLevel1.SelectedIndex = 2;
						break;
				}
			}
		}

		/// <summary>
		/// SATA OOB version of the eight-code table, falling back to index 0 and
		/// value7154DriveLevelMin.
		/// </summary>
		public int SataDriveLevel2
		{
			get
			{
				switch (this.cbxSataDriveLevel2.SelectedIndex)
				{
					case 0:
						return Configuration1RegisterData.value7154DriveLevelMin;
					case 1:
						return Configuration1RegisterData.value7154DriveLevel1;
					case 2:
						return Configuration1RegisterData.value21548DriveLevel1;
					case 3:
						return Configuration1RegisterData.value7154DriveLevel2;
					case 4:
						return Configuration1RegisterData.value21548DriveLevel2;
					case 5:
						return Configuration1RegisterData.value7154DriveLevel3;
					case 6:
						return Configuration1RegisterData.value21548DriveLevel3;
					case 7:
						return Configuration1RegisterData.value7154DriveLevel4;
					default:
						return Configuration1RegisterData.value7154DriveLevelMin;
				}
			}
			set
			{
				switch(value)
				{
					case Configuration1RegisterData.value7154DriveLevel1:
						this.cbxSataDriveLevel2.SelectedIndex = 1;
						break;
					case Configuration1RegisterData.value7154DriveLevel2:
						this.cbxSataDriveLevel2.SelectedIndex = 3;
						break;
					case Configuration1RegisterData.value7154DriveLevel3:
						this.cbxSataDriveLevel2.SelectedIndex = 5;
						break;
					case Configuration1RegisterData.value7154DriveLevel4:
						this.cbxSataDriveLevel2.SelectedIndex = 6;
						break;
					case Configuration1RegisterData.value7154DriveLevelMin:
						this.cbxSataDriveLevel2.SelectedIndex = 0;
						break;
					case Configuration1RegisterData.value21548DriveLevel1:
						this.cbxSataDriveLevel2.SelectedIndex = 2;
						break;
					case Configuration1RegisterData.value21548DriveLevel2:
						this.cbxSataDriveLevel2.SelectedIndex = 4;
						break;
					case Configuration1RegisterData.value21548DriveLevel3:
						this.cbxSataDriveLevel2.SelectedIndex = 6;
						break;
					default:
						this.cbxSataDriveLevel2.SelectedIndex = 0;
						break;
				}
			}
		}
		/// <summary>
		/// SATA OOB twelve-entry translation, falling back to index 2,
		/// value7154REVCDriveLevelAmp2_75, in both directions.
		/// </summary>
		public int SataDriveLevel27154REVC
		{
			get
			{
				switch (this.cbxSataDriveLevel2.SelectedIndex)
				{
					case 0:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp4;
					case 1:
						return Configuration1RegisterData.value7154REVCDriveLevelAmpMaximum;
					case 2:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_75;
					case 3:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2;
					case 4:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_5;
					case 5:
						return Configuration1RegisterData.value7154REVCDriveLevelAmpMinimum;
					case 6:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp11;
					case 7:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_25;
					case 8:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp9;
					case 9:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp10;
					case 10:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp3;
					case 11:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp1;
					default:
						return Configuration1RegisterData.value7154REVCDriveLevelAmp2_75;
				}
			}
			set
			{
				switch (value)
				{
					case Configuration1RegisterData.value7154REVCDriveLevelAmpMaximum:
						this.cbxSataDriveLevel2.SelectedIndex = 1;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmpMinimum:
						this.cbxSataDriveLevel2.SelectedIndex = 5;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp11:
						this.cbxSataDriveLevel2.SelectedIndex = 6;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp3:
						this.cbxSataDriveLevel2.SelectedIndex = 10;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp10:
						this.cbxSataDriveLevel2.SelectedIndex = 9;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp1:
						this.cbxSataDriveLevel2.SelectedIndex = 11;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2:
						this.cbxSataDriveLevel2.SelectedIndex = 3;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp9:
						this.cbxSataDriveLevel2.SelectedIndex = 8;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp4:
						this.cbxSataDriveLevel2.SelectedIndex = 0;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_5:
						this.cbxSataDriveLevel2.SelectedIndex = 4;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_25:
						this.cbxSataDriveLevel2.SelectedIndex = 7;
						break;
					case Configuration1RegisterData.value7154REVCDriveLevelAmp2_75:
						this.cbxSataDriveLevel2.SelectedIndex = 2;
						break;
					default:
						this.cbxSataDriveLevel2.SelectedIndex = 2;
						break;
				}

			}
		}
		/// <summary>
		/// Builds the 7154 register value by OR-ing each combo's SelectedIndex shifted to its field
		/// position. For example, OOB threshold index 2 and equalization index 5 contribute (2
		/// &lt;&lt; shift7154OobDetectThreshold) | (5 &lt;&lt; shift7154EqualizationLevel).
		/// </summary>
		private uint Get7154Configuration1RegisterControls()
		{
			// Starting from zero leaves every bit that no control writes cleared in the result.
			uint reg = 0;

			// OOB Detect Threshold
			reg |= (uint) (this.cbxOobDetectThreshold.SelectedIndex
				<< Configuration1RegisterData.shift7154OobDetectThreshold);

			// Equalization Level
			reg |= (uint) (this.cbxEqualizationLevel.SelectedIndex
				<< Configuration1RegisterData.shift7154EqualizationLevel);

			// Only Family7154 packs the four drive-level indices here; for Family715X_01 and
			// Family7154RevC those fields stay zero in the returned value.
			if (_expanderFamily == ExpanderFamily.Family7154)
			{
				// Sata Drive Level 1
				reg |= (uint) (this.cbxSataDriveLevel1.SelectedIndex
					<< Configuration1RegisterData.shift7154SataDriveLevel1);
				// Sata Drive Level 2
				reg |= (uint) (this.cbxSataDriveLevel2.SelectedIndex
					<< Configuration1RegisterData.shift7154SataDriveLevel2);
				// Sas Drive Level 1
				reg |= (uint) (this.cbxSasDriveLevel1.SelectedIndex
					<< Configuration1RegisterData.shift7154SasDriveLevel1);
				// Sas Drive Level 2
				reg |= (uint) (this.cbxSasDriveLevel2.SelectedIndex
					<< Configuration1RegisterData.shift7154SasDriveLevel2);
			}
			// Sata De-Emphasis
			reg |= (uint) (this.cbxSataDeEmphasis.SelectedIndex
				<< Configuration1RegisterData.shift7154SataDeEmphasisSelect);

			// Sas De-Emphasis
			reg |= (uint) (this.cbxSasDeEmphasis.SelectedIndex
				<< Configuration1RegisterData.shift7154SasDeEmphasisSelect);

			// Separate Oob Level(4Tx Drive Level)
			reg |= ( this.chk4TxDriveLevelEnabled.Checked )
				? Configuration1RegisterData.mask7154FourTxDriveLevelEnabled
				: 0;
			// The de-emphasis fields above take the combo index as is, 0 to 15, and the
			// separate-OOB flag is the single mask7154FourTxDriveLevelEnabled bit, added only when
			// its checkbox is checked.
			return reg;

		}



		/// <summary>
		/// Inverse of Get7154Configuration1RegisterControls: each field is shifted down and masked,
		/// and the result becomes the combo index directly. Each combo must hold an entry for every
		/// value its mask can yield, because SelectedIndex throws ArgumentOutOfRangeException past
		/// the last entry.
		/// </summary>
		private void Set7154Configuration1RegisterControls(uint value)
		{
			// The cast applies to the shifted value before the AND, so this is ((int)(value >>
			// shift7154OobDetectThreshold)) & mask2Bits; with the field holding 3, the fourth
			// entry is selected.
			this.cbxOobDetectThreshold.SelectedIndex = (int)
				(value >> Configuration1RegisterData.shift7154OobDetectThreshold)
				& (int) Configuration1RegisterData.mask2Bits;

			this.cbxEqualizationLevel.SelectedIndex = (int)
				(value >> Configuration1RegisterData.shift7154EqualizationLevel)
				& (int) Configuration1RegisterData.mask3Bits;
			// Drive-level fields are decoded only for Family7154, mirroring the packing side, so
			// other families keep whatever their drive-level properties selected.
			if (_expanderFamily == ExpanderFamily.Family7154)
			{
				this.cbxSataDriveLevel1.SelectedIndex = (int)
					(value >> Configuration1RegisterData.shift7154SataDriveLevel1)
					& (int) Configuration1RegisterData.mask2Bits;

				this.cbxSataDriveLevel2.SelectedIndex = (int)
					(value >> Configuration1RegisterData.shift7154SataDriveLevel2)
					& (int) Configuration1RegisterData.mask2Bits;

				this.cbxSasDriveLevel1.SelectedIndex = (int)
					(value >> Configuration1RegisterData.shift7154SasDriveLevel1)
					& (int) Configuration1RegisterData.mask2Bits;

				this.cbxSasDriveLevel2.SelectedIndex = (int)
					(value >> Configuration1RegisterData.shift7154SasDriveLevel2)
					& (int) Configuration1RegisterData.mask2Bits;

			}
            
			this.cbxSataDeEmphasis.SelectedIndex = (int)
				(value >> Configuration1RegisterData.shift7154SataDeEmphasisSelect)
				& (int) Configuration1RegisterData.mask4Bits;

			this.cbxSasDeEmphasis.SelectedIndex = (int)
				(value >> Configuration1RegisterData.shift7154SasDeEmphasisSelect)
				& (int) Configuration1RegisterData.mask4Bits;

			// Checked follows the flag bit, which is set when the masked value is not zero.
			this.chk4TxDriveLevelEnabled.Checked = !((value & Configuration1RegisterData.mask7154FourTxDriveLevelEnabled) == 0);
			// Enabled is set explicitly because CheckedChanged fires only when Checked changes; on
			// a fresh dialog with the flag clear the box stays unchecked, no event fires, and
			// without these two lines the OOB combos would stay enabled.
			this.cbxSasDriveLevel2.Enabled = this.chk4TxDriveLevelEnabled.Checked;
			this.cbxSataDriveLevel2.Enabled = this.chk4TxDriveLevelEnabled.Checked;
		}


		/// <summary>
		/// Builds the 7150 register value. The OOB threshold and the two pre-emphasis fields go
		/// through a code table rather than the raw index: index 0 leaves the field at 0 and
		/// indices 1 to 4 write 0x04 to 0x07. Equalization and drive levels are written as raw
		/// indices.
		/// </summary>
		private uint Get7150Configuration1RegisterControls()
		{
			uint reg = 0;

			// For example, OOB index 3, labelled 152-159 mV, ORs 0x06 <<
			// shift7150OobDetectThreshold; index 0 or no selection matches no case and leaves the
			// field zero.
			switch(this.cbxOobDetectThreshold.SelectedIndex)
			{
				case 1:
					reg |= 0x04u << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 2:
					reg |= 0x05u << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 3:
					reg |= 0x06u << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 4:
					reg |= 0x07u << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
			}

			// Equalization Level
			reg |= (uint) (this.cbxEqualizationLevel.SelectedIndex << 
				Configuration1RegisterData.shift7150EqualizationLevel);
			// Sata Drive Level
			reg |= (uint) (this.cbxSataDriveLevel1.SelectedIndex << 
				Configuration1RegisterData.shift7150SataDriveLevel);
			// Sas Drive Level
			reg |= (uint) (this.cbxSasDriveLevel1.SelectedIndex << 
				Configuration1RegisterData.shift7150SasDriveLevel);

			switch (this.cbxSataPreEmphasis.SelectedIndex)
			{
				case 1:
					reg |= 0x04u << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 2:
					reg |= 0x05u << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 3:
					reg |= 0x06u << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 4:
					reg |= 0x07u << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
			}

			// SAS pre-emphasis uses the same table at its own shift, so Off and no selection both
			// leave the field zero.
			switch(this.cbxSasPreEmphasis.SelectedIndex)
			{
				case 1:
					reg |= 0x04u << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 2:
					reg |= 0x05u << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 3:
					reg |= 0x06u << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 4:
					reg |= 0x07u << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
			}
			// Each de-emphasis flag is one mask bit, OR-ed in only when its checkbox is checked.
			if (this.chkSataDeEmphasisEnabled.Checked == true)
				reg |= Configuration1RegisterData.mask7150SataDeEmphasisEnabled;

			if (this.chkSasDeEmphasisEnabled.Checked == true)
				reg |= Configuration1RegisterData.mask7150SasDeEmphasisEnabled;
			return reg;
		}


		/// <summary>
		/// Inverse of Get7150Configuration1RegisterControls. Codes 0x00 to 0x03 of the OOB
		/// threshold and pre-emphasis fields all decode to the first entry and 0x04 to 0x07 to
		/// entries 1 to 4, so a register holding 0x02 there is shown as the first entry and written
		/// back by the getter as 0.
		/// </summary>
		private void Set7150Configuration1RegisterControls(uint value) 
		{
			// The shift binds tighter than &, so this switches on (value >>
			// shift7150OobDetectThreshold) & mask3Bits; a code with no case leaves the current
			// selection unchanged.
			switch (value >> Configuration1RegisterData.shift7150OobDetectThreshold & Configuration1RegisterData.mask3Bits)
			{
				case 0x00:
					this.cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 0x01:
					this.cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 0x02:
					this.cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 0x03:
					this.cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 0x04:
					this.cbxOobDetectThreshold.SelectedIndex = 1;
					break;
				case 0x05:
					this.cbxOobDetectThreshold.SelectedIndex = 2;
					break;
				case 0x06:
					this.cbxOobDetectThreshold.SelectedIndex = 3;
					break;
				case 0x07:
					this.cbxOobDetectThreshold.SelectedIndex = 4;
					break;
			}

			// Equalization Level.
			this.cbxEqualizationLevel.SelectedIndex = 
				(int) (value >> Configuration1RegisterData.shift7150EqualizationLevel) & (int) Configuration1RegisterData.mask3Bits;

			// Sata Drive Level.
			this.cbxSataDriveLevel1.SelectedIndex = 
				(int) (value >> Configuration1RegisterData.shift7150SataDriveLevel) & (int) Configuration1RegisterData.mask3Bits;

			// Sas Drive Level.
			this.cbxSasDriveLevel1.SelectedIndex = 
				(int) (value >> Configuration1RegisterData.shift7150SasDriveLevel) & (int) Configuration1RegisterData.mask3Bits;

			// Equalization and both drive levels above are decoded as raw indices; this switch
			// decodes SATA pre-emphasis through the same table as the OOB threshold, codes 0x00 to
			// 0x03 becoming Off.
			switch (value >> Configuration1RegisterData.shift7150SataPreEmphasis & Configuration1RegisterData.mask3Bits)
			{
				case 0x00:
					//Off							0x00
					//Off							0x01
					//Off							0x02
					//Off							0x03
					this.cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 0x01:
					//Off							0x00
					//Off							0x01
					//Off							0x02
					//Off							0x03
					this.cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 0x02:
					//Off							0x00
					//Off							0x01
					//Off							0x02
					//Off							0x03
					this.cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 0x03:
					//Off							0x00
					//Off							0x01
					//Off							0x02
					//Off							0x03
					this.cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 0x04:
					this.cbxSataPreEmphasis.SelectedIndex = 1;
					break;
					//L1							0x04
				case 0x05:
					this.cbxSataPreEmphasis.SelectedIndex = 2;
					break;
					//L2							0x05
				case 0x06:
					this.cbxSataPreEmphasis.SelectedIndex = 3;
					break;
					//L3							0x06
				case 0x07:
					this.cbxSataPreEmphasis.SelectedIndex = 4;
					break;
					//L4							0x07
			}

			// SAS pre-emphasis, decoded with the same table at shift7150SasPreEmphasis.
			switch (value >> Configuration1RegisterData.shift7150SasPreEmphasis & Configuration1RegisterData.mask3Bits)
			{
				case 0x00:
					//Off							0x00
					//Off							0x01
					//Off							0x02
					//Off							0x03
					this.cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 0x01:
					//Off							0x00
					//Off							0x01
					//Off							0x02
					//Off							0x03
					this.cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 0x02:
					//Off							0x00
					//Off							0x01
					//Off							0x02
					//Off							0x03
					this.cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 0x03:
					//Off							0x00
					//Off							0x01
					//Off							0x02
					//Off							0x03
					this.cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 0x04:
					this.cbxSasPreEmphasis.SelectedIndex = 1;
					break;
					//L1							0x04
				case 0x05:
					this.cbxSasPreEmphasis.SelectedIndex = 2;
					break;
					//L2							0x05
				case 0x06:
					this.cbxSasPreEmphasis.SelectedIndex = 3;
					break;
					//L3							0x06
				case 0x07:
					this.cbxSasPreEmphasis.SelectedIndex = 4;
					break;
					//L4							0x07
			}

			// Each flag compares the masked value with the mask itself, so Checked is true only
			// when every bit of that mask is set in value.
			this.chkSataDeEmphasisEnabled.Checked = (value & Configuration1RegisterData.mask7150SataDeEmphasisEnabled )
				== Configuration1RegisterData.mask7150SataDeEmphasisEnabled;
			this.chkSasDeEmphasisEnabled.Checked = (value & Configuration1RegisterData.mask7150SasDeEmphasisEnabled )
				== Configuration1RegisterData.mask7150SasDeEmphasisEnabled;
		}

		/// <summary>
		/// Validates only an OK close; any other result closes without checks. Setting e.Cancel
		/// keeps the dialog open with its selections intact so the user can correct them.
		/// </summary>
		private void frmPhyConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				// A zone is required whenever OK is pressed; with no zone checked the close is
				// vetoed and the user is told why.
				if (clbZones.CheckedIndices.Count == 0)
				{
					e.Cancel = true;
					MessageBox.Show(this, "At least one Zone must be selected to configure for the PHYs",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
				}
				// The PHY check is separate from the zone check, so with neither selected the user
				// sees both messages in turn. It is skipped while selectPhyWarning is false, that
				// is after a check-all click, even if the user then unchecks every PHY by hand.
				if (clbPhys.CheckedIndices.Count == 0 && selectPhyWarning == true)
				{
					e.Cancel = true;
					MessageBox.Show(this, "At least one PHY must be selected to configure",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
				}
			}
		}

		/// <summary>
		/// Mirrors chkResetAllErrorCounters, which is visible only in the 7150 layout; in the 7154
		/// layout the value set here comes back unchanged because the user cannot toggle it.
		/// </summary>
		public bool ResetAllErrorCounters
		{
			get
			{
				return this.chkResetAllErrorCounters.Checked ;
			}
			set
			{
				this.chkResetAllErrorCounters.Checked = value;
			}
		}

		/// <summary>
		/// Keeps the two OOB drive-level combos enabled only while separate OOB drive levels are
		/// on; Set7154Configuration1RegisterControls repeats this for the case where Checked does
		/// not change.
		/// </summary>
		private void chk4TxDriveLevelEnabled_CheckedChanged(object sender, EventArgs e)
		{
			this.cbxSasDriveLevel2.Enabled = this.chk4TxDriveLevelEnabled.Checked;
			this.cbxSataDriveLevel2.Enabled = this.chk4TxDriveLevelEnabled.Checked;
		}

		/// <summary>
		/// Applies the current selectAll action to every PHY, then flips it. First click: all
		/// checked, selectAll false, warning off, label Deselect &amp;All. Second click: all
		/// unchecked, selectAll true, warning on, label Select &amp;All.
		/// </summary>
		private void btnSelectAll_Click(object sender, System.EventArgs e)
		{
			for (int i = 0; i < clbPhys.Items.Count; i++)
				this.clbPhys.SetItemChecked(i, selectAll);
		
			selectAll = !selectAll;

			// selectPhyWarning always ends up equal to selectAll, so the empty-PHY check in
			// frmPhyConfig_Closing is off only after a check-all click.
			if (selectAll == false)
				selectPhyWarning = false;
			else
				selectPhyWarning = true;


			// The button text shows the action the next click will take, not the current state of
			// the list.
			btnSelectAll.Text = (selectAll) ? "Select &All" : "Deselect &All";
		}		
		/// <summary>
		/// Passthrough to chkRxInvert; it is not packed into Configuration1Register.
		/// </summary>
		public bool PhyRxInvert
		{
			get
			{
				return this.chkRxInvert.Checked;
			}
			set
			{
				this.chkRxInvert.Checked = value;
			}
		}

		/// <summary>
		/// Passthrough to chkTxInvert; like PhyRxInvert it is kept apart from the register value.
		/// </summary>
		public bool PhyTxInvert
		{
			get
			{
				return this.chkTxInvert.Checked;
			}
			set
			{
				this.chkTxInvert.Checked = value;
			}
		}

	}
}
