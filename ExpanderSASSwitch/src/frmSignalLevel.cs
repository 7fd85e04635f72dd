/*
 * Presents a fixed dialog that shows and edits the SERDES signal settings packed into one 32-bit
 * configuration word. It picks one of two control layouts from the expander family passed to the
 * constructor. The 7150 layout offers pre-emphasis combos and de-emphasis check boxes; the other
 * layout, used for every family but Family7150, offers separate operational and OOB drive levels,
 * sixteen-step de-emphasis selectors and a check box that enables the OOB levels. Callers load the
 * controls through the Configuration1Register setter, which shifts and masks each bit field into a
 * combo index or check state, and read the edited word back through its getter, which rebuilds the
 * word from zero. The drive-level properties instead translate combo indexes to and from named
 * Configuration1RegisterData constants, and controls that belong only to the other layout are
 * never created, so each accessor must match the layout built at construction.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Summary description for frmSignalLevel.
	/// </summary>
	public class frmSignalLevel : System.Windows.Forms.Form
	{
		/// <summary>
		/// Ok, Cancel and the separator panel are created by both layout builders; only their
		/// positions and tab indexes differ.
		/// </summary>
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// The OOB threshold, equalization and first drive-level combos also exist in both layouts,
		/// but each builder fills them with its own item list, so the same index can mean different
		/// settings.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxOobDetectThreshold;
        private System.Windows.Forms.Label labelOOBSignalDetect;
		private System.Windows.Forms.ComboBox cbxEqualizationLevel;
        private System.Windows.Forms.Label labelEqualizationLvl;
		private System.Windows.Forms.ComboBox cbxSasDriveLevel1;
        private System.Windows.Forms.Label labelSASDriveLevel;
		private System.Windows.Forms.ComboBox cbxSataDriveLevel1;
        private System.Windows.Forms.Label labelSATADriveLevel;
        /// <summary>
        /// Assigned in the constructor before either builder runs, because InitializeComponent7154
        /// picks its drive-level lists from it and every register accessor branches on it; the
        /// Family7150 initializer is always overwritten.
        /// </summary>
        private ExpanderFamily _expanderFamily = ExpanderFamily.Family7150;
		/// <summary>
		/// The OOB drive-level combos, the sixteen-step de-emphasis combos and
		/// chk4TxDriveLevelEnabled are created only by InitializeComponent7154; in the 7150 layout
		/// they stay null, so anything touching them needs that layout.
		/// </summary>
		private System.Windows.Forms.ComboBox cbxSasDriveLevel2;
        private System.Windows.Forms.Label labelSASOOBDriveLevel;
        private System.Windows.Forms.ComboBox cbxSataDeEmphasis;
        private System.Windows.Forms.Label labelSATADeEmp;
		private System.Windows.Forms.ComboBox cbxSataDriveLevel2;
        private System.Windows.Forms.Label labelSATAOOBDriveLevel;
		private System.Windows.Forms.ComboBox cbxSasDeEmphasis;
        private System.Windows.Forms.Label labelSASDeEmp;
        private System.Windows.Forms.CheckBox chk4TxDriveLevelEnabled;
		/// <summary>
		/// The two de-emphasis check boxes and the two pre-emphasis combos are created only by
		/// InitializeComponent7150 and stay null in the other layout.
		/// </summary>
		private System.Windows.Forms.CheckBox chkSataDeEmphasisEnabled;
		private System.Windows.Forms.CheckBox chkSasDeEmphasisEnabled;
		private System.Windows.Forms.ComboBox cbxSataPreEmphasis;
		private System.Windows.Forms.Label labelSATAPreEmp;
		private System.Windows.Forms.ComboBox cbxSasPreEmphasis;
		private System.Windows.Forms.Label labelSASPreEmp;
		/// <summary>
		/// Neither builder assigns a container here, so it stays null and Dispose skips it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds exactly one layout. Only Family7150 gets the 7150 controls; Family7154,
		/// Family715X_01, Family7154RevC and any other value get the 7154-style controls. The field
		/// is stored first because the 7154 builder reads the field, not the parameter, to choose
		/// its item lists.
		/// </summary>
		public frmSignalLevel(ExpanderFamily expanderFamily)
		{
            _expanderFamily = expanderFamily;

            if(expanderFamily == ExpanderFamily.Family7150)
    			InitializeComponent7150();
            else
                InitializeComponent7154();

		}

		/// <summary>
		/// On explicit disposal (disposing true) releases the component container if one exists; on
		/// the finalizer path only the base class runs. Form's own Dispose then tears down the
		/// child controls and window handle.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out eight rows 24 pixels apart from y=16 to y=184, with labels at x=16 and inputs
		/// at x=192. The rows are OOB threshold, equalization, SATA and SAS drive levels, SATA and
		/// SAS pre-emphasis, then the two de-emphasis check boxes. The separator sits at y=212 and
		/// the buttons at y=224 in a 314 by 255 client area, so moving a row means keeping the
		/// 24-pixel pitch and the separator below the last row.
		/// </summary>
		private void InitializeComponent7150()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.labelOOBSignalDetect = new System.Windows.Forms.Label();
			this.cbxOobDetectThreshold = new System.Windows.Forms.ComboBox();
			this.labelEqualizationLvl = new System.Windows.Forms.Label();
			this.cbxEqualizationLevel = new System.Windows.Forms.ComboBox();
			this.labelSATADriveLevel = new System.Windows.Forms.Label();
			this.cbxSataDriveLevel1 = new System.Windows.Forms.ComboBox();
			this.chkSataDeEmphasisEnabled = new System.Windows.Forms.CheckBox();
			this.labelSATAPreEmp = new System.Windows.Forms.Label();
			this.cbxSataPreEmphasis = new System.Windows.Forms.ComboBox();
			this.labelSASDriveLevel = new System.Windows.Forms.Label();
			this.cbxSasDriveLevel1 = new System.Windows.Forms.ComboBox();
			this.chkSasDeEmphasisEnabled = new System.Windows.Forms.CheckBox();
			this.labelSASPreEmp = new System.Windows.Forms.Label();
			this.cbxSasPreEmphasis = new System.Windows.Forms.ComboBox();
			// Layout is suspended while the controls are configured and resumed with false at the
			// end, so no layout pass runs for each property change and none is forced on resume.
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 224);
			this.btnCancel.Name = "btnCancel";
			// Cancel's DialogResult makes a click end ShowDialog with DialogResult.Cancel without
			// any click handler; Ok does the same with DialogResult.OK.
			this.btnCancel.TabIndex = 25;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			// Ok sits 80 pixels right of Cancel at the same height, and both move 32 pixels lower
			// in the 7154-style layout.
			this.btnOk.Location = new System.Drawing.Point(224, 224);
			this.btnOk.Name = "btnOk";
			// Tab order follows ascending TabIndex, so Ok (24) and then Cancel (25) come before
			// every input, which all use 75 and above; labels cannot take focus, so their indexes
			// do not affect the order.
			this.btnOk.TabIndex = 24;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// A Fixed3D panel four pixels high with no children draws a sunken horizontal rule
			// between the inputs and the buttons, spanning 288 pixels from x=16.
			this.panel1.Location = new System.Drawing.Point(16, 212);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(288, 4);
			this.panel1.TabIndex = 23;
			// 
			// labelOOBSignalDetect
			// 
			this.labelOOBSignalDetect.AutoSize = true;
			this.labelOOBSignalDetect.Location = new System.Drawing.Point(16, 16);
			this.labelOOBSignalDetect.Name = "labelOOBSignalDetect";
			this.labelOOBSignalDetect.Size = new System.Drawing.Size(156, 16);
			this.labelOOBSignalDetect.TabIndex = 88;
			this.labelOOBSignalDetect.Text = "OOB Signal Detect Threshold:";
			// 
			// cbxOobDetectThreshold
			// 
			this.cbxOobDetectThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Five thresholds but only four non-zero codes: the 7150 getter writes index 0 as code
			// 0 and indexes 1–4 as codes 4–7, and the setter shows codes 0–3 all as the first
			// entry.
			this.cbxOobDetectThreshold.Items.AddRange(new object[]{"28-34 mV","79-84 mV","113-119 mV","152-159 mV","182-192 mV"});
			this.cbxOobDetectThreshold.Location = new System.Drawing.Point(192, 16);
			this.cbxOobDetectThreshold.Name = "cbxOobDetectThreshold";
			// Every input in this layout is 112 by 21 at x=192, so the right edges line up at
			// x=304, the same place the separator ends (16 + 288).
			this.cbxOobDetectThreshold.Size = new System.Drawing.Size(112, 21);
			this.cbxOobDetectThreshold.TabIndex = 87;
			// 
			// labelEqualizationLvl
			// 
			this.labelEqualizationLvl.AutoSize = true;
			this.labelEqualizationLvl.Location = new System.Drawing.Point(16, 40);
			this.labelEqualizationLvl.Name = "labelEqualizationLvl";
			this.labelEqualizationLvl.Size = new System.Drawing.Size(99, 16);
			this.labelEqualizationLvl.TabIndex = 86;
			this.labelEqualizationLvl.Text = "Equalization Level:";
			// 
			// cbxEqualizationLevel
			// 
			this.cbxEqualizationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Eight levels, so the index 0–7 is the equalization code itself in both register
			// formats.
			this.cbxEqualizationLevel.Items.AddRange(new object[]{"0  - Off","1  - Minimum","2","3","4","5","6","7  - Maximum"});
			this.cbxEqualizationLevel.Location = new System.Drawing.Point(192, 40);
			this.cbxEqualizationLevel.Name = "cbxEqualizationLevel";
			this.cbxEqualizationLevel.Size = new System.Drawing.Size(112, 21);
			this.cbxEqualizationLevel.TabIndex = 85;
			// 
			// labelSATADriveLevel
			// 
			this.labelSATADriveLevel.AutoSize = true;
			this.labelSATADriveLevel.Location = new System.Drawing.Point(16, 64);
			this.labelSATADriveLevel.Name = "labelSATADriveLevel";
			this.labelSATADriveLevel.Size = new System.Drawing.Size(112, 16);
			this.labelSATADriveLevel.TabIndex = 84;
			this.labelSATADriveLevel.Text = "SATA Tx Drive Level:";
			// 
			// cbxSataDriveLevel1
			// 
			this.cbxSataDriveLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Eight entries whose index is written as-is into the SATA drive-level field. Entries
			// 1 and 2, 3 and 4, and 5 and 6 show the same voltage in pairs; in the eight-way
			// drive-level properties the odd entry of each pair maps to a value7154DriveLevel
			// constant and the even one to a value21548DriveLevel constant.
			this.cbxSataDriveLevel1.Items.AddRange(new object[]{"Min - (420mV)","1 - (500mV)     ","2 - (500mV)","3 - (620mV)","4 - (620mV)","5 - (740mV)","6 - (740mV)","Max - (920mV)"});
			this.cbxSataDriveLevel1.Location = new System.Drawing.Point(192, 64);
			this.cbxSataDriveLevel1.Name = "cbxSataDriveLevel";
			this.cbxSataDriveLevel1.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDriveLevel1.TabIndex = 83;
			// 
			// chkSataDeEmphasisEnabled
			// 
			this.chkSataDeEmphasisEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			// The check boxes take the last two rows, and CheckAlign MiddleRight puts the box
			// after the text instead of on the usual left side.
			this.chkSataDeEmphasisEnabled.Location = new System.Drawing.Point(16, 160);
			this.chkSataDeEmphasisEnabled.Name = "chkSataDeEmphasisEnabled";
			this.chkSataDeEmphasisEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkSataDeEmphasisEnabled.TabIndex = 82;
			this.chkSataDeEmphasisEnabled.Text = "SATA De-Emphasis Enabled";
			this.chkSataDeEmphasisEnabled.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// labelSATAPreEmp
			// 
			this.labelSATAPreEmp.AutoSize = true;
			this.labelSATAPreEmp.Location = new System.Drawing.Point(16, 112);
			this.labelSATAPreEmp.Name = "labelSATAPreEmp";
			this.labelSATAPreEmp.Size = new System.Drawing.Size(111, 16);
			this.labelSATAPreEmp.TabIndex = 81;
			this.labelSATAPreEmp.Text = "SATA Pre-Emphasis:";
			// 
			// cbxSataPreEmphasis
			// 
			this.cbxSataPreEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Off plus four levels, coded like the OOB threshold: index 1–4 becomes code 4–7, so a
			// word carrying code 1, 2 or 3 in this field reads back as Off.
			this.cbxSataPreEmphasis.Items.AddRange(new object[]{"Off","L1","L2","L3","L4"});
			this.cbxSataPreEmphasis.Location = new System.Drawing.Point(192, 112);
			this.cbxSataPreEmphasis.Name = "cbxSataPreEmphasis";
			this.cbxSataPreEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSataPreEmphasis.TabIndex = 80;
			// 
			// labelSASDriveLevel
			// 
			this.labelSASDriveLevel.AutoSize = true;
			this.labelSASDriveLevel.Location = new System.Drawing.Point(16, 88);
			this.labelSASDriveLevel.Name = "labelSASDriveLevel";
			this.labelSASDriveLevel.Size = new System.Drawing.Size(105, 16);
			this.labelSASDriveLevel.TabIndex = 79;
			this.labelSASDriveLevel.Text = "SAS Tx Drive Level:";
			// 
			// cbxSasDriveLevel1
			// 
			this.cbxSasDriveLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Same eight-entry table as the SATA drive level, built as a separate array and
			// written to the SAS drive-level field.
			this.cbxSasDriveLevel1.Items.AddRange(new object[]{"Min - (420mV)","1 - (500mV)     ","2 - (500mV)","3 - (620mV)","4 - (620mV)","5 - (740mV)","6 - (740mV)","Max - (920mV)"});
			this.cbxSasDriveLevel1.Location = new System.Drawing.Point(192, 88);
			this.cbxSasDriveLevel1.Name = "cbxSasDriveLevel";
			this.cbxSasDriveLevel1.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDriveLevel1.TabIndex = 78;
			// 
			// chkSasDeEmphasisEnabled
			// 
			this.chkSasDeEmphasisEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSasDeEmphasisEnabled.Location = new System.Drawing.Point(16, 184);
			this.chkSasDeEmphasisEnabled.Name = "chkSasDeEmphasisEnabled";
			this.chkSasDeEmphasisEnabled.Size = new System.Drawing.Size(190, 24);
			this.chkSasDeEmphasisEnabled.TabIndex = 77;
			this.chkSasDeEmphasisEnabled.Text = "SAS De-Emphasis Enabled";
			this.chkSasDeEmphasisEnabled.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// labelSASPreEmp
			// 
			this.labelSASPreEmp.AutoSize = true;
			this.labelSASPreEmp.Location = new System.Drawing.Point(16, 136);
			this.labelSASPreEmp.Name = "labelSASPreEmp";
			this.labelSASPreEmp.Size = new System.Drawing.Size(104, 16);
			this.labelSASPreEmp.TabIndex = 76;
			this.labelSASPreEmp.Text = "SAS Pre-Emphasis:";
			// 
			// cbxSasPreEmphasis
			// 
			this.cbxSasPreEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// SAS pre-emphasis uses the same Off-plus-four table and the same 4–7 coding in its
			// own field.
			this.cbxSasPreEmphasis.Items.AddRange(new object[]{"Off","L1","L2","L3","L4"});
			this.cbxSasPreEmphasis.Location = new System.Drawing.Point(192, 136);
			this.cbxSasPreEmphasis.Name = "cbxSasPreEmphasis";
			this.cbxSasPreEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSasPreEmphasis.TabIndex = 75;
			// 
			// frmSignalLevel
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(314, 255);
            this.ControlBox = false;
			// Add order sets only z-order; the tab order comes from the TabIndex values above.
			this.Controls.Add(this.labelOOBSignalDetect);
			this.Controls.Add(this.cbxOobDetectThreshold);
			this.Controls.Add(this.labelEqualizationLvl);
			this.Controls.Add(this.cbxEqualizationLevel);
			this.Controls.Add(this.labelSATADriveLevel);
			this.Controls.Add(this.cbxSataDriveLevel1);
			this.Controls.Add(this.chkSataDeEmphasisEnabled);
			this.Controls.Add(this.labelSATAPreEmp);
			this.Controls.Add(this.cbxSataPreEmphasis);
			this.Controls.Add(this.labelSASDriveLevel);
			this.Controls.Add(this.cbxSasDriveLevel1);
			this.Controls.Add(this.chkSasDeEmphasisEnabled);
			this.Controls.Add(this.labelSASPreEmp);
			this.Controls.Add(this.cbxSasPreEmphasis);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.panel1);
			// FixedDialog stops the user from resizing, and the fixed coordinates above assume
			// this client size.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm7150SignalLevel";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "SERDES Signal Levels";
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Lays out nine rows 24 pixels apart from y=16 to y=208, with labels at x=12 and inputs at
		/// x=188. The rows are OOB threshold, equalization, SATA operational and OOB drive levels,
		/// SAS operational and OOB drive levels, SATA and SAS de-emphasis, then the separate-OOB
		/// check box. The separator sits at y=244 and the buttons at y=256 in a 312 by 287 client
		/// area, 32 pixels taller than the 7150 layout to fit the extra row and a wider gap.
		/// </summary>
		private void InitializeComponent7154()
		{
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.cbxOobDetectThreshold = new System.Windows.Forms.ComboBox();
			this.labelOOBSignalDetect = new System.Windows.Forms.Label();
			this.cbxEqualizationLevel = new System.Windows.Forms.ComboBox();
			this.labelEqualizationLvl = new System.Windows.Forms.Label();
			this.labelSASDriveLevel = new System.Windows.Forms.Label();
			this.cbxSasDriveLevel1 = new System.Windows.Forms.ComboBox();
			this.labelSATADriveLevel = new System.Windows.Forms.Label();
			this.cbxSataDriveLevel1 = new System.Windows.Forms.ComboBox();
			this.labelSASOOBDriveLevel = new System.Windows.Forms.Label();
			this.labelSATAOOBDriveLevel = new System.Windows.Forms.Label();
			this.cbxSasDriveLevel2 = new System.Windows.Forms.ComboBox();
			this.cbxSataDeEmphasis = new System.Windows.Forms.ComboBox();
			this.labelSATADeEmp = new System.Windows.Forms.Label();
			this.cbxSasDeEmphasis = new System.Windows.Forms.ComboBox();
			this.labelSASDeEmp = new System.Windows.Forms.Label();
			this.cbxSataDriveLevel2 = new System.Windows.Forms.ComboBox();
			this.chk4TxDriveLevelEnabled = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 256);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 91;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(224, 256);
			this.btnOk.Name = "btnOk";
			// Ok (90) and Cancel (91) again precede every input, whose indexes run from 92 to 110,
			// so the buttons lead the tab order.
			this.btnOk.TabIndex = 90;
			this.btnOk.Text = "&Ok";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			// The separator sits 12 pixels above the buttons, the same spacing as the 7150 layout
			// (212 and 224).
			this.panel1.Location = new System.Drawing.Point(16, 244);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(288, 4);
			this.panel1.TabIndex = 89;
			// 
			// labelSASDriveLevel
			// 
			this.labelSASDriveLevel.AutoSize = true;
			this.labelSASDriveLevel.Location = new System.Drawing.Point(12, 112);
			this.labelSASDriveLevel.Name = "labelSASDriveLevel";
			// This label is wider than its 7150 counterpart (167 versus 105 pixels) for the longer
			// "Operational" text; with AutoSize on, the size is recomputed from the text anyway.
			this.labelSASDriveLevel.Size = new System.Drawing.Size(167, 16);
			this.labelSASDriveLevel.TabIndex = 108;
			this.labelSASDriveLevel.Text = "SAS Tx Operational Drive Level:";
            // 
            // cbxSasDriveLevel1
            // 
            this.cbxSasDriveLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The list depends on the family. Family7154 gets four ranges, one per value of the
            // 2-bit field the 7154 register methods read and write; Family715X_01 gets seven
            // entries and every other family twelve. For those two families the register methods
            // never touch these combos, so their selections reach callers only through the
            // drive-level properties, and the twelve entries line up with the index 0–11 cases of
            // the 7154REVC properties.
            if (_expanderFamily == ExpanderFamily.Family7154)
                this.cbxSasDriveLevel1.Items.AddRange(new object[] { "500-600 mV", "840-1028 mV", "1140-1438 mV", "Reserved" });
            else if(_expanderFamily == ExpanderFamily.Family715X_01)
                this.cbxSasDriveLevel1.Items.AddRange(new object[] { "510 mV", "615 mV", "859 mV", "1035 mV", "1199 mV","1414 mV", "Reserved" });
            else
                this.cbxSasDriveLevel1.Items.AddRange(new object[] { "503 mV", "567 mV", "691 mV", "781 mV", "848 mV", "915 mV", "956 mV", "1185 mV", "1248 mV", "1325 mV", "1480 mV", "1759 mV" });
			this.cbxSasDriveLevel1.Location = new System.Drawing.Point(188, 112);
			this.cbxSasDriveLevel1.Name = "cbxSasDriveLevel1";
			this.cbxSasDriveLevel1.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDriveLevel1.TabIndex = 107;
			// 
			// labelSASOOBDriveLevel
			// 
			this.labelSASOOBDriveLevel.AutoSize = true;
			this.labelSASOOBDriveLevel.Location = new System.Drawing.Point(12, 136);
			this.labelSASOOBDriveLevel.Name = "labelSASOOBDriveLevel";
			this.labelSASOOBDriveLevel.Size = new System.Drawing.Size(118, 16);
			this.labelSASOOBDriveLevel.TabIndex = 106;
			this.labelSASOOBDriveLevel.Text = "SAS OOB Drive Level:";
            // 
            // cbxSasDriveLevel2
            // 
            this.cbxSasDriveLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // OOB counterpart of the SAS operational combo, with the same family-dependent list.
            // Its Enabled state follows chk4TxDriveLevelEnabled only after
            // Set7154Configuration1RegisterControls or the check box handler runs; until then it
            // keeps the default of enabled.
            if (_expanderFamily == ExpanderFamily.Family7154)
                this.cbxSasDriveLevel2.Items.AddRange(new object[] { "500-600 mV", "840-1028 mV", "1140-1438 mV", "Reserved" });
            else if(_expanderFamily == ExpanderFamily.Family715X_01)
                this.cbxSasDriveLevel2.Items.AddRange(new object[] { "510 mV", "615 mV", "859 mV", "1035 mV", "1199 mV", "1414 mV", "Reserved"  });
            else
                this.cbxSasDriveLevel2.Items.AddRange(new object[] { "503 mV", "567 mV", "691 mV", "781 mV", "848 mV", "915 mV", "956 mV", "1185 mV", "1248 mV", "1325 mV", "1480 mV", "1759 mV" });
			this.cbxSasDriveLevel2.Location = new System.Drawing.Point(188, 136);
			this.cbxSasDriveLevel2.Name = "cbxSasDriveLevel2";
			this.cbxSasDriveLevel2.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDriveLevel2.TabIndex = 105;
			// 
			// labelOOBSignalDetect
			// 
			this.labelOOBSignalDetect.AutoSize = true;
			this.labelOOBSignalDetect.Location = new System.Drawing.Point(12, 16);
			this.labelOOBSignalDetect.Name = "labelOOBSignalDetect";
			this.labelOOBSignalDetect.Size = new System.Drawing.Size(156, 16);
			this.labelOOBSignalDetect.TabIndex = 102;
			this.labelOOBSignalDetect.Text = "OOB Signal Detect Threshold:";
			// 
			// cbxOobDetectThreshold
			// 
			this.cbxOobDetectThreshold.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Four thresholds, one per 2-bit code, stored as the plain index; unlike the 7150
			// table there is no offset, so index 2 is code 2.
			this.cbxOobDetectThreshold.Items.AddRange(new object[] {"45 mV", "67 mV","80 mV", "100 mV" });
			this.cbxOobDetectThreshold.Location = new System.Drawing.Point(188, 16);
			this.cbxOobDetectThreshold.Name = "cbxOobDetectThreshold";
			this.cbxOobDetectThreshold.Size = new System.Drawing.Size(112, 21);
			this.cbxOobDetectThreshold.TabIndex = 101;
			// 
			// labelEqualizationLvl
			// 
			this.labelEqualizationLvl.AutoSize = true;
			this.labelEqualizationLvl.Location = new System.Drawing.Point(12, 40);
			this.labelEqualizationLvl.Name = "labelEqualizationLvl";
			this.labelEqualizationLvl.Size = new System.Drawing.Size(99, 16);
			this.labelEqualizationLvl.TabIndex = 100;
			this.labelEqualizationLvl.Text = "Equalization Level:";
			// 
			// labelSATADriveLevel
			// 
			this.labelSATADriveLevel.AutoSize = true;
			this.labelSATADriveLevel.Location = new System.Drawing.Point(12, 64);
			this.labelSATADriveLevel.Name = "labelSATADriveLevel";
			this.labelSATADriveLevel.Size = new System.Drawing.Size(174, 16);
			this.labelSATADriveLevel.TabIndex = 99;
			this.labelSATADriveLevel.Text = "SATA Tx Operational Drive Level:";
            // 
            // cbxSataDriveLevel1
            // 
            this.cbxSataDriveLevel1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Same three-way family choice as the SAS drive-level combos.
            if (_expanderFamily == ExpanderFamily.Family7154)
                this.cbxSataDriveLevel1.Items.AddRange(new object[] { "500-600 mV", "840-1028 mV", "1140-1438 mV", "Reserved" });
            else if(_expanderFamily == ExpanderFamily.Family715X_01)
                this.cbxSataDriveLevel1.Items.AddRange(new object[] { "510 mV", "615 mV", "859 mV", "1035 mV", "1199 mV", "1414 mV", "Reserved"  });
            else
                this.cbxSataDriveLevel1.Items.AddRange(new object[] { "503 mV", "567 mV", "691 mV", "781 mV", "848 mV", "915 mV", "956 mV", "1185 mV", "1248 mV", "1325 mV", "1480 mV", "1759 mV" });
			this.cbxSataDriveLevel1.Location = new System.Drawing.Point(188, 64);
			this.cbxSataDriveLevel1.Name = "cbxSataDriveLevel1";
			this.cbxSataDriveLevel1.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDriveLevel1.TabIndex = 98;
			// 
			// labelSATADeEmp
			// 
			this.labelSATADeEmp.AutoSize = true;
			this.labelSATADeEmp.Location = new System.Drawing.Point(12, 160);
			this.labelSATADeEmp.Name = "labelSATADeEmp";
			this.labelSATADeEmp.Size = new System.Drawing.Size(108, 16);
			this.labelSATADeEmp.TabIndex = 97;
			this.labelSATADeEmp.Text = "SATA De-Emphasis:";
            // 
            // cbxSataDeEmphasis
            // 
            this.cbxSataDeEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Sixteen entries, so the index equals the 4-bit de-emphasis code. Entries 8–15 repeat
            // the pattern of 0–7 (off, four ratios, two disabled, one reserved) with different
            // ratios, e.g. code 10 shows 1:0.81.
            this.cbxSataDeEmphasis.Items.AddRange(
                new object[] { 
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
			this.cbxSataDeEmphasis.Location = new System.Drawing.Point(188, 160);
			this.cbxSataDeEmphasis.Name = "cbxSataDeEmphasis";
			this.cbxSataDeEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDeEmphasis.TabIndex = 96;
			// 
			// labelSATAOOBDriveLevel
			// 
			this.labelSATAOOBDriveLevel.AutoSize = true;
			this.labelSATAOOBDriveLevel.Location = new System.Drawing.Point(12, 88);
			this.labelSATAOOBDriveLevel.Name = "labelSATAOOBDriveLevel";
			this.labelSATAOOBDriveLevel.Size = new System.Drawing.Size(125, 16);
			this.labelSATAOOBDriveLevel.TabIndex = 95;
			this.labelSATAOOBDriveLevel.Text = "SATA OOB Drive Level:";
            // 
            // cbxSataDriveLevel2
            // 
            this.cbxSataDriveLevel2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // OOB counterpart of cbxSataDriveLevel1, built with the same family-dependent list.
            if (_expanderFamily == ExpanderFamily.Family7154)
                this.cbxSataDriveLevel2.Items.AddRange(new object[] { "500-600 mV", "840-1028 mV", "1140-1438 mV", "Reserved" });
            else if(_expanderFamily == ExpanderFamily.Family715X_01)
                this.cbxSataDriveLevel2.Items.AddRange(new object[] { "510 mV", "615 mV", "859 mV", "1035 mV", "1199 mV", "1414 mV", "Reserved"  });
            else
                this.cbxSataDriveLevel2.Items.AddRange(new object[] { "503 mV", "567 mV", "691 mV", "781 mV", "848 mV", "915 mV", "956 mV", "1185 mV", "1248 mV", "1325 mV", "1480 mV", "1759 mV" });
			this.cbxSataDriveLevel2.Location = new System.Drawing.Point(188, 88);
			this.cbxSataDriveLevel2.Name = "cbxSataDriveLevel2";
			this.cbxSataDriveLevel2.Size = new System.Drawing.Size(112, 21);
			this.cbxSataDriveLevel2.TabIndex = 94;
			// 
			// labelSASDeEmp
			// 
			this.labelSASDeEmp.AutoSize = true;
			this.labelSASDeEmp.Location = new System.Drawing.Point(12, 184);
			this.labelSASDeEmp.Name = "labelSASDeEmp";
			this.labelSASDeEmp.Size = new System.Drawing.Size(101, 16);
			this.labelSASDeEmp.TabIndex = 93;
			this.labelSASDeEmp.Text = "SAS De-Emphasis:";
            // 
            // cbxSasDeEmphasis
            // 
            this.cbxSasDeEmphasis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Same sixteen-entry code table as SATA de-emphasis, as its own array, for the SAS
            // de-emphasis field.
            this.cbxSasDeEmphasis.Items.AddRange(
                new object[] { 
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
			this.cbxSasDeEmphasis.Location = new System.Drawing.Point(188, 184);
			this.cbxSasDeEmphasis.Name = "cbxSasDeEmphasis";
			this.cbxSasDeEmphasis.Size = new System.Drawing.Size(112, 21);
			this.cbxSasDeEmphasis.TabIndex = 92;
            // 
            // cbxEqualizationLevel
            // 
            this.cbxEqualizationLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // Same eight-level table as the 7150 layout; the 7154 register methods also store it
            // as a 3-bit code.
            this.cbxEqualizationLevel.Items.AddRange(new object[] { "0  - Off", "1  - Minimum", "2", "3", "4", "5", "6", "7  - Maximum" });
            this.cbxEqualizationLevel.Location = new System.Drawing.Point(188, 40);
            this.cbxEqualizationLevel.Name = "cbxEqualizationLevel";
            this.cbxEqualizationLevel.Size = new System.Drawing.Size(112, 21);
            this.cbxEqualizationLevel.TabIndex = 109;
            // 
            // chk4TxDriveLevelEnabled
            // 
            this.chk4TxDriveLevelEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            // The check box takes the ninth row at y=208 and is wider than the 7150 check boxes
            // (204 versus 190 pixels) for its longer text.
            this.chk4TxDriveLevelEnabled.Location = new System.Drawing.Point(12, 208);
            this.chk4TxDriveLevelEnabled.Name = "chk4TxDriveLevelEnabled";
            this.chk4TxDriveLevelEnabled.Size = new System.Drawing.Size(204, 24);
            this.chk4TxDriveLevelEnabled.TabIndex = 110;
            this.chk4TxDriveLevelEnabled.Text = "Separate OOB Drive Level Enabled ";
            // The only event handler wired in either layout: toggling the box enables or disables
            // the two OOB drive-level combos.
            this.chk4TxDriveLevelEnabled.CheckedChanged += new System.EventHandler(this.chk4TxDriveLevelEnabled_CheckedChanged);
            // 
            // frmSignalLevel
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 287);
            this.ControlBox = false;
            this.Controls.Add(this.chk4TxDriveLevelEnabled);
            this.Controls.Add(this.cbxEqualizationLevel);
            this.Controls.Add(this.labelSASDriveLevel);
            this.Controls.Add(this.cbxSasDriveLevel1);
            this.Controls.Add(this.labelSASOOBDriveLevel);
            this.Controls.Add(this.cbxSasDriveLevel2);
            this.Controls.Add(this.labelOOBSignalDetect);
            this.Controls.Add(this.cbxOobDetectThreshold);
            this.Controls.Add(this.labelEqualizationLvl);
            this.Controls.Add(this.labelSATADriveLevel);
            this.Controls.Add(this.cbxSataDriveLevel1);
            this.Controls.Add(this.labelSATADeEmp);
            this.Controls.Add(this.cbxSataDeEmphasis);
            this.Controls.Add(this.labelSATAOOBDriveLevel);
            this.Controls.Add(this.cbxSataDriveLevel2);
            this.Controls.Add(this.labelSASDeEmp);
            this.Controls.Add(this.cbxSasDeEmphasis);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "frmSignalLevel";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SERDES Signal Levels";
            this.ResumeLayout(false);

		}

       /// <summary>
       /// Packs or unpacks the whole configuration word. Family7154, Family715X_01 and
       /// Family7154RevC use the 7154 field layout, and every other family uses the 7150 one.
       /// Setting fills the controls from a word; getting builds a new word from zero, so bits the
       /// form does not model come back cleared.
       /// </summary>
       public uint Configuration1Register
        {
		    get
		    {
                if(_expanderFamily == ExpanderFamily.Family7154 || _expanderFamily == ExpanderFamily.Family715X_01 || _expanderFamily == ExpanderFamily.Family7154RevC)
                    return Get7154Configuration1RegisterControls();
                else
	    			return Get7150Configuration1RegisterControls();
		    }
		    set
		    {
                if (_expanderFamily == ExpanderFamily.Family7154 || _expanderFamily == ExpanderFamily.Family715X_01 || _expanderFamily == ExpanderFamily.Family7154RevC)
                    Set7154Configuration1RegisterControls(value);
                else
                    Set7150Configuration1RegisterControls(value);
		    }
        }

        /// <summary>
        /// Translates the operational SAS combo to and from named drive-level constants rather than
        /// raw register bits. Its eight cases fit the eight-entry list of the 7150 layout; with no
        /// selection or an index above 7, the getter falls back to value7154DriveLevelMin, the same
        /// constant as index 0.
        /// </summary>
        public int SasDriveLevel1
        {
            get
            {
                // SelectedIndex is -1 when nothing is selected, which lands in the default case.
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
                    default :
                        return Configuration1RegisterData.value7154DriveLevelMin;
                }
            }
            // Selects the index for a constant, and any unlisted value selects index 0. The case
            // labels require the constants to be distinct compile-time values. Assigning an index
            // beyond the combo's item count throws ArgumentOutOfRangeException, so the four-entry
            // Family7154 list accepts only constants that map to indexes 0–3.
            set
            {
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
                        this.cbxSasDriveLevel1.SelectedIndex = 6;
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
        /// Twelve-way mapping between the operational SAS combo and the value7154REVC amplitude
        /// constants, in the order of the twelve-entry list built for families other than
        /// Family7154 and Family715X_01. Getter and setter are exact inverses on all twelve
        /// constants: index 0, shown as "503 mV", returns value7154REVCDriveLevelAmp4, and that
        /// constant selects index 0 again.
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
                    // No selection or an out-of-range index yields Amp1, the constant of index 11,
                    // and the setter's fallback also selects 11, so the fallback survives a round
                    // trip.
                    default:
                        return Configuration1RegisterData.value7154REVCDriveLevelAmp1;
                }
            }
            set
            {
                // Assigning these indexes needs the twelve-entry list; a shorter list would reject
                // indexes past its end with ArgumentOutOfRangeException.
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
        /// Eight-way mapping identical to SasDriveLevel1, applied to the OOB SAS combo, which
        /// exists only in the 7154-style layout.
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
                switch (value)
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
        /// Twelve-way mapping identical to SasDriveLevel17154REVC for the OOB SAS combo, except
        /// that its fallback is Amp2_75 at index 2 instead of Amp1 at index 11.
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
                        return Configuration1RegisterData.value7154REVCDriveLevelAmp2_75;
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
                    // Unknown values select index 2, whose getter case returns Amp2_75, matching
                    // the getter's own fallback.
                    default:
                        this.cbxSasDriveLevel2.SelectedIndex = 2;
                        break;
                }
            }
        }

        /// <summary>
        /// Eight-way mapping for the operational SATA combo, with the same cases and index-0
        /// fallback as SasDriveLevel1; in the 7150 layout, index 7 shows "Max - (920mV)" and
        /// returns value7154DriveLevel4.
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
                switch (value)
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
        /// Twelve-way mapping for the operational SATA combo. Its fallback is Amp2_75 at index 2,
        /// as in SasDriveLevel27154REVC, not the Amp1 of its SAS counterpart.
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
        /// Eight-way mapping for the OOB SATA combo, which exists only in the 7154-style layout,
        /// with the index-0 fallback of SasDriveLevel1.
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
                switch (value)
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
        /// Twelve-way mapping for the OOB SATA combo, with the Amp1 fallback at index 11, matching
        /// SasDriveLevel17154REVC.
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
                        return Configuration1RegisterData.value7154REVCDriveLevelAmp1;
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
                        this.cbxSataDriveLevel2.SelectedIndex = 11;
                        break;
                }
            }
        }

		/// <summary>
		/// Builds a 7150 word from zero by OR-ing each control's field in at its
		/// Configuration1RegisterData shift. Equalization and both drive levels go in as their
		/// plain indexes. OOB threshold and pre-emphasis go through a switch that offsets non-zero
		/// indexes by 3, and the de-emphasis check boxes add whole masks. It reads the pre-emphasis
		/// combos and check boxes, so it needs the 7150 layout.
		/// </summary>
		private uint Get7150Configuration1RegisterControls()
		{
			uint configuration1Register = 0;

			// Oob Detect Threshold bits
			switch(this.cbxOobDetectThreshold.SelectedIndex)
			{
				// Index 0 and no selection leave the field at code 0; indexes 1–4 become codes
				// 4–7, e.g. index 2 ("113-119 mV") writes 5u shifted left by
				// shift7150OobDetectThreshold.
				case 1:
					configuration1Register |= 4u << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 2:
					configuration1Register |= 5u << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 3:
					configuration1Register |= 6u << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
				case 4:
					configuration1Register |= 7u << Configuration1RegisterData.shift7150OobDetectThreshold;
					break;
			}

			// Equalization Level bits
			configuration1Register |= (uint)(this.cbxEqualizationLevel.SelectedIndex << Configuration1RegisterData.shift7150EqualizationLevel);

			// Sata Drive Level bits
			configuration1Register |= (uint)(this.cbxSataDriveLevel1.SelectedIndex << Configuration1RegisterData.shift7150SataDriveLevel);

			// Sas Drive Level bit
			configuration1Register |= (uint)(this.cbxSasDriveLevel1.SelectedIndex << Configuration1RegisterData.shift7150SasDriveLevel);

			// Sata Pre-Emphasis Level bits
			switch(this.cbxSataPreEmphasis.SelectedIndex)
			{
				// Same offset as the OOB threshold: index 3 writes code 6, and Off writes nothing.
				case 1:
					configuration1Register |= 4u << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 2:
					configuration1Register |= 5u << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 3:
					configuration1Register |= 6u << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
				case 4:
					configuration1Register |= 7u << Configuration1RegisterData.shift7150SataPreEmphasis;
					break;
			}

			// Sas Pre-Emphasis Level bits
			switch(this.cbxSasPreEmphasis.SelectedIndex)
			{
				// SAS pre-emphasis uses the same 4–7 coding in its own field.
				case 1:
					configuration1Register |= 4u << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 2:
					configuration1Register |= 5u << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 3:
					configuration1Register |= 6u << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
				case 4:
					configuration1Register |= 7u << Configuration1RegisterData.shift7150SasPreEmphasis;
					break;
			}

			// De-Emphasis bits
			if (this.chkSataDeEmphasisEnabled.Checked)
				configuration1Register |= Configuration1RegisterData.mask7150SataDeEmphasisEnabled;
			// Each checked box ORs in its whole enable mask; an unchecked box leaves those bits
			// zero because the word started at zero.
			if (this.chkSasDeEmphasisEnabled.Checked)
				configuration1Register |= Configuration1RegisterData.mask7150SasDeEmphasisEnabled;
			
			// Every field the 7150 layout shows is now in the word: three plain indexes, three
			// offset codes and two enable masks.
			return(configuration1Register);
		}

        /// <summary>
        /// Unpacks a 7150 word into the controls, the inverse of
        /// Get7150Configuration1RegisterControls. Each field is shifted right by its
        /// Configuration1RegisterData shift and masked with mask3Bits. Codes 0–3 of the OOB and
        /// pre-emphasis fields all show the first entry, so a word with code 2 in one of them comes
        /// back from the getter with code 0.
        /// </summary>
        private void Set7150Configuration1RegisterControls(uint value)
		{
            // Codes 4–7 map to indexes 1–4, e.g. code 6 selects "152-159 mV". A masked value
            // outside 0–7 would match no case and leave the previous selection.
            switch ((value >> Configuration1RegisterData.shift7150OobDetectThreshold) & Configuration1RegisterData.mask3Bits)
			{
				case 0:
					this.cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 1:
					this.cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 2:
					this.cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 3:
					this.cbxOobDetectThreshold.SelectedIndex = 0;
					break;
				case 4:
					this.cbxOobDetectThreshold.SelectedIndex = 1;
					break;
				case 5:
					this.cbxOobDetectThreshold.SelectedIndex = 2;
					break;
				case 6:
					this.cbxOobDetectThreshold.SelectedIndex = 3;
					break;
				case 7:
					this.cbxOobDetectThreshold.SelectedIndex = 4;
					break;
			}

            // Equalization and both drive levels are assigned straight from the field; each of
            // these combos holds eight entries, so codes 0–7 are all valid indexes.
            this.cbxEqualizationLevel.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7150EqualizationLevel) & (int)Configuration1RegisterData.mask3Bits;

            this.cbxSataDriveLevel1.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7150SataDriveLevel) & (int)Configuration1RegisterData.mask3Bits;

            this.cbxSasDriveLevel1.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7150SasDriveLevel) & (int)Configuration1RegisterData.mask3Bits;

            // Same folding as the OOB threshold: codes 0–3 show Off, and 4–7 show L1–L4.
            switch ((value >> Configuration1RegisterData.shift7150SataPreEmphasis) & Configuration1RegisterData.mask3Bits)
			{
				case 0:
					this.cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 1:
					this.cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 2:
					this.cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 3:
					this.cbxSataPreEmphasis.SelectedIndex = 0;
					break;
				case 4:
					this.cbxSataPreEmphasis.SelectedIndex = 1;
					break;
				case 5:
					this.cbxSataPreEmphasis.SelectedIndex = 2;
					break;
				case 6:
					this.cbxSataPreEmphasis.SelectedIndex = 3;
					break;
				case 7:
					this.cbxSataPreEmphasis.SelectedIndex = 4;
					break;
			}

			switch((value >> Configuration1RegisterData.shift7150SasPreEmphasis) & Configuration1RegisterData.mask3Bits)
			{
				case 0:
					this.cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 1:
					this.cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 2:
					this.cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 3:
					this.cbxSasPreEmphasis.SelectedIndex = 0;
					break;
				case 4:
					this.cbxSasPreEmphasis.SelectedIndex = 1;
					break;
				case 5:
					this.cbxSasPreEmphasis.SelectedIndex = 2;
					break;
				case 6:
					this.cbxSasPreEmphasis.SelectedIndex = 3;
					break;
				case 7:
					this.cbxSasPreEmphasis.SelectedIndex = 4;
					break;
			}

			// A box is checked only when every bit of its mask is set in the word.
			this.chkSataDeEmphasisEnabled.Checked = ((value & Configuration1RegisterData.mask7150SataDeEmphasisEnabled) == Configuration1RegisterData.mask7150SataDeEmphasisEnabled);
			this.chkSasDeEmphasisEnabled.Checked = ((value & Configuration1RegisterData.mask7150SasDeEmphasisEnabled) == Configuration1RegisterData.mask7150SasDeEmphasisEnabled);
		}


		/// <summary>
		/// Builds a 7154-style word from zero. OOB threshold, equalization and both de-emphasis
		/// selectors are written as plain indexes at their shifts. The four drive-level fields are
		/// written only for Family7154; for Family715X_01 and Family7154RevC those bits stay zero
		/// whatever the combos show. It reads the de-emphasis combos and check box, so it needs the
		/// 7154-style layout.
		/// </summary>
		private uint Get7154Configuration1RegisterControls()
		{
			uint configuration1Register = 0;

          	// Oob Detect Threshold bits
            configuration1Register |= (uint)(this.cbxOobDetectThreshold.SelectedIndex << Configuration1RegisterData.shift7154OobDetectThreshold);

            // Equalization Level bits
            configuration1Register |= (uint)(this.cbxEqualizationLevel.SelectedIndex << Configuration1RegisterData.shift7154EqualizationLevel);
            if (_expanderFamily == ExpanderFamily.Family7154)
            {
                // Sata Drive Level bits
                configuration1Register |= (uint)(this.cbxSataDriveLevel1.SelectedIndex << Configuration1RegisterData.shift7154SataDriveLevel1);
                // The OOB drive levels are packed even while their combos are disabled; the check
                // box only controls editing.
                configuration1Register |= (uint)(this.cbxSataDriveLevel2.SelectedIndex << Configuration1RegisterData.shift7154SataDriveLevel2);


                // Sas Drive Level bits
                configuration1Register |= (uint)(this.cbxSasDriveLevel1.SelectedIndex << Configuration1RegisterData.shift7154SasDriveLevel1);
                configuration1Register |= (uint)(this.cbxSasDriveLevel2.SelectedIndex << Configuration1RegisterData.shift7154SasDriveLevel2);
            }
			// Sata & Sas De-Emphasis bits
            configuration1Register |= (uint)(this.cbxSataDeEmphasis.SelectedIndex << Configuration1RegisterData.shift7154SataDeEmphasisSelect);
            // De-emphasis indexes 0–15 are the 4-bit codes themselves, e.g. index 10 ("10 -
            // 1:0.81") writes 10 at its shift.
            configuration1Register |= (uint)(this.cbxSasDeEmphasis.SelectedIndex << Configuration1RegisterData.shift7154SasDeEmphasisSelect);


            // four OOB Tx drive level bit
			configuration1Register |= this.chk4TxDriveLevelEnabled.Checked?Configuration1RegisterData.mask7154FourTxDriveLevelEnabled:0;
			return(configuration1Register);
		}

        /// <summary>
        /// Unpacks a 7154-style word into the controls. The OOB threshold and drive levels use
        /// 2-bit fields matching their four-entry lists, equalization uses 3 bits, and the
        /// de-emphasis selectors use 4 bits matching their sixteen entries. Drive levels are read
        /// only for Family7154, so other families keep whatever their combos held.
        /// </summary>
        private void Set7154Configuration1RegisterControls(uint value)
		{
			// OoB Threshold bits
            this.cbxOobDetectThreshold.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7154OobDetectThreshold) & (int)Configuration1RegisterData.mask2Bits;

            // The 3-bit code 0–7 indexes the eight equalization entries.
            this.cbxEqualizationLevel.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7154EqualizationLevel) & (int)Configuration1RegisterData.mask3Bits;

            if (_expanderFamily == ExpanderFamily.Family7154)
            {
                // Each 2-bit code is the index into the four-entry Family7154 list, e.g. code 2
                // selects "1140-1438 mV" and code 3 selects "Reserved".
                this.cbxSataDriveLevel1.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7154SataDriveLevel1) & (int)Configuration1RegisterData.mask2Bits;
                this.cbxSataDriveLevel2.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7154SataDriveLevel2) & (int)Configuration1RegisterData.mask2Bits;

                this.cbxSasDriveLevel1.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7154SasDriveLevel1) & (int)Configuration1RegisterData.mask2Bits;
                this.cbxSasDriveLevel2.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7154SasDriveLevel2) & (int)Configuration1RegisterData.mask2Bits;
            }

            // The 4-bit codes 0–15 map one to one onto the sixteen de-emphasis entries.
            this.cbxSataDeEmphasis.SelectedIndex = (int)(value >> Configuration1RegisterData.shift7154SataDeEmphasisSelect) & (int)Configuration1RegisterData.mask4Bits;
			this.cbxSasDeEmphasis.SelectedIndex = (int)(value >>  Configuration1RegisterData.shift7154SasDeEmphasisSelect) & (int)Configuration1RegisterData.mask4Bits;

			// Checked when any bit of the enable mask is set, unlike the 7150 check boxes, which
			// need every mask bit.
			this.chk4TxDriveLevelEnabled.Checked = ((value & Configuration1RegisterData.mask7154FourTxDriveLevelEnabled) == 0?false:true);
            // Enabled is set here as well as in the CheckedChanged handler because assigning
            // Checked raises CheckedChanged only when the value changes; without these lines, an
            // unchanged box would leave the OOB combos in whatever state they had.
            this.cbxSasDriveLevel2.Enabled =this.chk4TxDriveLevelEnabled.Checked; 
            this.cbxSataDriveLevel2.Enabled = this.chk4TxDriveLevelEnabled.Checked; 
		}
        /// <summary>
        /// Keeps the two OOB drive-level combos editable only while separate OOB drive levels are
        /// enabled; disabling them does not clear their selections.
        /// </summary>
        private void chk4TxDriveLevelEnabled_CheckedChanged(object sender, System.EventArgs e)
        {
            // Both OOB combos share the one check state, so the SATA and SAS OOB levels are
            // enabled or disabled together.
            this.cbxSasDriveLevel2.Enabled = this.chk4TxDriveLevelEnabled.Checked; 
            this.cbxSataDriveLevel2.Enabled = this.chk4TxDriveLevelEnabled.Checked; 
        }
	}
}
