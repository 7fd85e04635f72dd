using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Modal dialog for the program options: the serial port, the command line window's colour
	/// and font, sounds and hiding when minimized. The caller fills the port list itself, so
	/// cbxComNumber is a public field; the caller sets no caption, so the dialog carries its own.
	/// </summary>
	public class frmOptions : System.Windows.Forms.Form
	{
		/// <summary>
		/// Filled and preselected by the caller, which maps SelectedIndex back to its own list of
		/// installed ports. The dialog adds no items of its own, so the indices stay aligned.
		/// </summary>
		public System.Windows.Forms.ComboBox cbxComNumber;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label labelComNumber;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Label lblCliSample;
		private System.Windows.Forms.Button btnCliBackColor;
		private System.Windows.Forms.Button btnCliFont;
		private System.Windows.Forms.CheckBox chkPlaySounds;
		private System.Windows.Forms.CheckBox chkHideWhenMinimized;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.ComponentModel.Container components = null;

		public frmOptions()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.labelComNumber = new System.Windows.Forms.Label();
			this.cbxComNumber = new System.Windows.Forms.ComboBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lblCliSample = new System.Windows.Forms.Label();
			this.btnCliBackColor = new System.Windows.Forms.Button();
			this.btnCliFont = new System.Windows.Forms.Button();
			this.chkPlaySounds = new System.Windows.Forms.CheckBox();
			this.chkHideWhenMinimized = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.colorDialog = new System.Windows.Forms.ColorDialog();
			this.fontDialog = new System.Windows.Forms.FontDialog();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.labelComNumber);
			this.groupBox1.Controls.Add(this.cbxComNumber);
			this.groupBox1.Location = new System.Drawing.Point(16, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(312, 56);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Serial Port ";
			// 
			// labelComNumber
			// 
			this.labelComNumber.AutoSize = true;
			this.labelComNumber.Location = new System.Drawing.Point(16, 24);
			this.labelComNumber.Name = "labelComNumber";
			this.labelComNumber.Size = new System.Drawing.Size(56, 16);
			this.labelComNumber.TabIndex = 1;
			this.labelComNumber.Text = "Com &Port:";
			// 
			// cbxComNumber
			// 
			// A drop-down list only, so the selection is always one of the ports the caller added
			// or none at all.
			this.cbxComNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxComNumber.Location = new System.Drawing.Point(176, 20);
			this.cbxComNumber.Name = "cbxComNumber";
			this.cbxComNumber.Size = new System.Drawing.Size(120, 21);
			this.cbxComNumber.TabIndex = 2;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.lblCliSample);
			this.groupBox2.Controls.Add(this.btnCliBackColor);
			this.groupBox2.Controls.Add(this.btnCliFont);
			this.groupBox2.Location = new System.Drawing.Point(16, 80);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(312, 112);
			this.groupBox2.TabIndex = 3;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = " Command Line Window ";
			// 
			// lblCliSample
			// 
			// The sample label holds the chosen colour and font itself; the two properties read
			// them back from here.
			this.lblCliSample.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblCliSample.Location = new System.Drawing.Point(16, 24);
			this.lblCliSample.Name = "lblCliSample";
			this.lblCliSample.Size = new System.Drawing.Size(176, 72);
			this.lblCliSample.TabIndex = 4;
			this.lblCliSample.Text = "Sample Text";
			this.lblCliSample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnCliBackColor
			// 
			this.btnCliBackColor.Location = new System.Drawing.Point(208, 24);
			this.btnCliBackColor.Name = "btnCliBackColor";
			this.btnCliBackColor.Size = new System.Drawing.Size(88, 23);
			this.btnCliBackColor.TabIndex = 5;
			this.btnCliBackColor.Text = "Back &Color...";
			this.btnCliBackColor.Click += new System.EventHandler(this.btnCliBackColor_Click);
			// 
			// btnCliFont
			// 
			this.btnCliFont.Location = new System.Drawing.Point(208, 56);
			this.btnCliFont.Name = "btnCliFont";
			this.btnCliFont.Size = new System.Drawing.Size(88, 23);
			this.btnCliFont.TabIndex = 6;
			this.btnCliFont.Text = "&Font...";
			this.btnCliFont.Click += new System.EventHandler(this.btnCliFont_Click);
			// 
			// chkPlaySounds
			// 
			this.chkPlaySounds.Location = new System.Drawing.Point(24, 200);
			this.chkPlaySounds.Name = "chkPlaySounds";
			this.chkPlaySounds.Size = new System.Drawing.Size(288, 24);
			this.chkPlaySounds.TabIndex = 7;
			this.chkPlaySounds.Text = "Play &sounds";
			// 
			// chkHideWhenMinimized
			// 
			this.chkHideWhenMinimized.Location = new System.Drawing.Point(24, 224);
			this.chkHideWhenMinimized.Name = "chkHideWhenMinimized";
			this.chkHideWhenMinimized.Size = new System.Drawing.Size(288, 24);
			this.chkHideWhenMinimized.TabIndex = 8;
			this.chkHideWhenMinimized.Text = "&Hide when minimized";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 260);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(312, 4);
			this.panel1.TabIndex = 9;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(253, 272);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 10;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(173, 272);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 11;
			this.btnCancel.Text = "&Cancel";
			// 
			// colorDialog
			// 
			this.colorDialog.FullOpen = true;
			// 
			// fontDialog
			// 
			// Only the font is taken over; the CLI's text colour is not part of the options.
			this.fontDialog.ShowColor = false;
			this.fontDialog.ShowEffects = false;
			// 
			// frmOptions
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(344, 307);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.chkPlaySounds);
			this.Controls.Add(this.chkHideWhenMinimized);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOptions";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Options";
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnCliBackColor_Click(object sender, System.EventArgs e)
		{
			// The colour dialog starts from the current sample, and Cancel leaves the sample as
			// it was.
			colorDialog.Color = lblCliSample.BackColor;
			if (colorDialog.ShowDialog(this) == DialogResult.OK)
				this.CliBackColor = colorDialog.Color;
		}

		private void btnCliFont_Click(object sender, System.EventArgs e)
		{
			fontDialog.Font = lblCliSample.Font;
			if (fontDialog.ShowDialog(this) == DialogResult.OK)
				this.CliFont = fontDialog.Font;
		}

		/// <summary>
		/// The CLI's own text colour is not known here, so the sample text is drawn in black or
		/// white, whichever stays readable on the chosen background.
		/// </summary>
		private void SetSampleForeColor()
		{
			if (lblCliSample.BackColor.GetBrightness() < 0.5f)
				lblCliSample.ForeColor = System.Drawing.Color.White;
			else
				lblCliSample.ForeColor = System.Drawing.Color.Black;
		}

		/// <summary>
		/// Background colour of the command line window, kept in the sample label. The caller
		/// copies it back to the CLI only on OK.
		/// </summary>
		public System.Drawing.Color CliBackColor
		{
			get
			{
				return lblCliSample.BackColor;
			}
			set
			{
				lblCliSample.BackColor = value;
				SetSampleForeColor();
			}
		}

		/// <summary>
		/// Font of the command line window, kept in the sample label. The getter returns the font
		/// object that was set or chosen, so it stays usable after this dialog is disposed.
		/// </summary>
		public System.Drawing.Font CliFont
		{
			get
			{
				return lblCliSample.Font;
			}
			set
			{
				lblCliSample.Font = value;
			}
		}

		public bool PlaySounds
		{
			get
			{
				return chkPlaySounds.Checked;
			}
			set
			{
				chkPlaySounds.Checked = value;
			}
		}

		public bool HideWhenMinimized
		{
			get
			{
				return chkHideWhenMinimized.Checked;
			}
			set
			{
				chkHideWhenMinimized.Checked = value;
			}
		}
	}
}
