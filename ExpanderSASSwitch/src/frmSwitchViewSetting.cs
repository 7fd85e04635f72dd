using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Modal dialog that chooses how the switch status page is drawn: as the text list or as the
	/// indicator panel. The caller sets no caption, so the dialog carries its own.
	/// </summary>
	public class frmSwitchViewSetting : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton rbText;
		private System.Windows.Forms.RadioButton rbIndicators;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmSwitchViewSetting()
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
			this.rbText = new System.Windows.Forms.RadioButton();
			this.rbIndicators = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.rbText);
			this.groupBox1.Controls.Add(this.rbIndicators);
			this.groupBox1.Location = new System.Drawing.Point(16, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(232, 80);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = " Switch Status View ";
			// 
			// rbText
			// 
			// Text is checked from the start, matching the enum's zero value, so the getter
			// always has one of the two buttons checked.
			this.rbText.Checked = true;
			this.rbText.Location = new System.Drawing.Point(16, 20);
			this.rbText.Name = "rbText";
			this.rbText.Size = new System.Drawing.Size(200, 24);
			this.rbText.TabIndex = 1;
			this.rbText.TabStop = true;
			this.rbText.Text = "&Text list";
			// 
			// rbIndicators
			// 
			this.rbIndicators.Location = new System.Drawing.Point(16, 46);
			this.rbIndicators.Name = "rbIndicators";
			this.rbIndicators.Size = new System.Drawing.Size(200, 24);
			this.rbIndicators.TabIndex = 2;
			this.rbIndicators.Text = "&Indicators";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 108);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 4);
			this.panel1.TabIndex = 3;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(173, 120);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmSwitchViewSetting
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 155);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSwitchViewSetting";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Switch View Setting";
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The two radio buttons share one group box, so exactly one of them is checked. Any
		/// value other than Indicators selects the text list, which is also the enum's zero value.
		/// </summary>
		public SwitchViewStyle SwitchViewStyle
		{
			get
			{
				if (rbIndicators.Checked)
					return SwitchViewStyle.Indicators;
				else
					return SwitchViewStyle.Text;
			}
			set
			{
				if (value == SwitchViewStyle.Indicators)
					rbIndicators.Checked = true;
				else
					rbText.Checked = true;
			}
		}
	}
}
