using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Edits every value the switch lets the user change, the SAS address and both temperature
	/// thresholds, in one dialog. These are the four values sent together in "GUI 2". The caller
	/// does not set a caption, so the dialog carries its own.
	/// </summary>
	public class frmSwitchConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelSasAddress;
		private System.Windows.Forms.TextBox txtSasAddressHi;
		private System.Windows.Forms.TextBox txtSasAddressLo;
		private System.Windows.Forms.Label labelWarningTemperature;
		private System.Windows.Forms.TextBox txtWarningTemperature;
		private System.Windows.Forms.Label labelFailureTemperature;
		private System.Windows.Forms.TextBox txtFailureTemperature;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The values last given to the setters or accepted on OK. The getters return these, not
		/// the text, so they never see text that was refused.
		/// </summary>
		private uint _SasAddressHi = 0;
		private uint _SasAddressLo = 0;
		private int _WarningTemperature = 0;
		private int _FailureTemperature = 0;

		public frmSwitchConfig()
		{
			InitializeComponent();
		}

		/// <summary>
		/// components is never assigned in this class, so disposal work comes from the base call,
		/// which also disposes the controls added to the form's Controls collection.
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
			this.labelSasAddress = new System.Windows.Forms.Label();
			this.txtSasAddressHi = new System.Windows.Forms.TextBox();
			this.txtSasAddressLo = new System.Windows.Forms.TextBox();
			this.labelWarningTemperature = new System.Windows.Forms.Label();
			this.txtWarningTemperature = new System.Windows.Forms.TextBox();
			this.labelFailureTemperature = new System.Windows.Forms.Label();
			this.txtFailureTemperature = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelSasAddress
			// 
			this.labelSasAddress.AutoSize = true;
			this.labelSasAddress.Location = new System.Drawing.Point(16, 18);
			this.labelSasAddress.Name = "labelSasAddress";
			this.labelSasAddress.Size = new System.Drawing.Size(101, 16);
			this.labelSasAddress.TabIndex = 0;
			this.labelSasAddress.Text = "SAS Address (hex):";
			// 
			// txtSasAddressHi
			// 
			// The high word comes first, in the same order as SasAddressString shows the address.
			// Eight digits fill a 32-bit word, so longer text cannot be typed.
			this.txtSasAddressHi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSasAddressHi.Location = new System.Drawing.Point(168, 16);
			this.txtSasAddressHi.MaxLength = 8;
			this.txtSasAddressHi.Name = "txtSasAddressHi";
			this.txtSasAddressHi.Size = new System.Drawing.Size(72, 20);
			this.txtSasAddressHi.TabIndex = 1;
			this.txtSasAddressHi.Text = "00000000";
			// 
			// txtSasAddressLo
			// 
			this.txtSasAddressLo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSasAddressLo.Location = new System.Drawing.Point(248, 16);
			this.txtSasAddressLo.MaxLength = 8;
			this.txtSasAddressLo.Name = "txtSasAddressLo";
			this.txtSasAddressLo.Size = new System.Drawing.Size(72, 20);
			this.txtSasAddressLo.TabIndex = 2;
			this.txtSasAddressLo.Text = "00000000";
			// 
			// labelWarningTemperature
			// 
			this.labelWarningTemperature.AutoSize = true;
			this.labelWarningTemperature.Location = new System.Drawing.Point(16, 46);
			this.labelWarningTemperature.Name = "labelWarningTemperature";
			this.labelWarningTemperature.Size = new System.Drawing.Size(128, 16);
			this.labelWarningTemperature.TabIndex = 3;
			this.labelWarningTemperature.Text = "Warning Threshold (°C):";
			// 
			// txtWarningTemperature
			// 
			this.txtWarningTemperature.Location = new System.Drawing.Point(168, 44);
			this.txtWarningTemperature.Name = "txtWarningTemperature";
			this.txtWarningTemperature.Size = new System.Drawing.Size(72, 20);
			this.txtWarningTemperature.TabIndex = 4;
			this.txtWarningTemperature.Text = "0";
			this.txtWarningTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// labelFailureTemperature
			// 
			this.labelFailureTemperature.AutoSize = true;
			this.labelFailureTemperature.Location = new System.Drawing.Point(16, 74);
			this.labelFailureTemperature.Name = "labelFailureTemperature";
			this.labelFailureTemperature.Size = new System.Drawing.Size(124, 16);
			this.labelFailureTemperature.TabIndex = 5;
			this.labelFailureTemperature.Text = "Failure Threshold (°C):";
			// 
			// txtFailureTemperature
			// 
			this.txtFailureTemperature.Location = new System.Drawing.Point(168, 72);
			this.txtFailureTemperature.Name = "txtFailureTemperature";
			this.txtFailureTemperature.Size = new System.Drawing.Size(72, 20);
			this.txtFailureTemperature.TabIndex = 6;
			this.txtFailureTemperature.Text = "0";
			this.txtFailureTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 108);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(304, 4);
			this.panel1.TabIndex = 9;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(245, 120);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 7;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 120);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmSwitchConfig
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 155);
			// There is no close box. The dialog closes through the Ok and Cancel buttons or the
			// Enter and Escape keys mapped to them.
			this.ControlBox = false;
			this.Controls.Add(this.labelSasAddress);
			this.Controls.Add(this.txtSasAddressHi);
			this.Controls.Add(this.txtSasAddressLo);
			this.Controls.Add(this.labelWarningTemperature);
			this.Controls.Add(this.txtWarningTemperature);
			this.Controls.Add(this.labelFailureTemperature);
			this.Controls.Add(this.txtFailureTemperature);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSwitchConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			// EditAllSwitch does not set Text, so this caption is the one the user sees.
			this.Text = "Selrovo SAS Switch Configuration";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSwitchConfig_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// High 32 bits of the address. Shown as 8 hex digits, as the address is displayed and
		/// sent.
		/// </summary>
		public uint SasAddressHi
		{
			get
			{
				return _SasAddressHi;
			}
			set
			{
				_SasAddressHi = value;
				txtSasAddressHi.Text = value.ToString("X8");
			}
		}

		/// <summary>
		/// Low 32 bits of the address. Shown as 8 hex digits, as the address is displayed and
		/// sent.
		/// </summary>
		public uint SasAddressLo
		{
			get
			{
				return _SasAddressLo;
			}
			set
			{
				_SasAddressLo = value;
				txtSasAddressLo.Text = value.ToString("X8");
			}
		}

		/// <summary>
		/// Whole degrees Celsius, shown in decimal. No range is applied here; the caller and the
		/// request builder do not have one either.
		/// </summary>
		public int WarningTemperature
		{
			get
			{
				return _WarningTemperature;
			}
			set
			{
				_WarningTemperature = value;
				txtWarningTemperature.Text = value.ToString();
			}
		}

		/// <summary>
		/// Whole degrees Celsius, shown in decimal. Nothing here compares it with the warning
		/// threshold.
		/// </summary>
		public int FailureTemperature
		{
			get
			{
				return _FailureTemperature;
			}
			set
			{
				_FailureTemperature = value;
				txtFailureTemperature.Text = value.ToString();
			}
		}

		/// <summary>
		/// Validation runs only for OK, and Cancel closes without any checks. The fields are
		/// checked top to bottom and the first one that cannot be read keeps the dialog open.
		/// The four values are stored together, only when all of them are valid, because the
		/// caller copies all four back.
		/// </summary>
		private void frmSwitchConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				uint hi;
				uint lo;
				int warning;
				int failure;

				if (!frmSasAddress.TryParseHexWord(txtSasAddressHi.Text, out hi))
				{
					e.Cancel = true;
					RefuseHexWord(txtSasAddressHi);
					return;
				}
				if (!frmSasAddress.TryParseHexWord(txtSasAddressLo.Text, out lo))
				{
					e.Cancel = true;
					RefuseHexWord(txtSasAddressLo);
					return;
				}
				if (!TryParseTemperature(txtWarningTemperature.Text, out warning))
				{
					e.Cancel = true;
					RefuseTemperature(txtWarningTemperature);
					return;
				}
				if (!TryParseTemperature(txtFailureTemperature.Text, out failure))
				{
					e.Cancel = true;
					RefuseTemperature(txtFailureTemperature);
					return;
				}

				_SasAddressHi = hi;
				_SasAddressLo = lo;
				_WarningTemperature = warning;
				_FailureTemperature = failure;
			}
		}

		/// <summary>
		/// Names the rule and puts the cursor back on the word that broke it.
		/// </summary>
		private void RefuseHexWord(TextBox textBox)
		{
			MessageBox.Show(this, "Each SAS address word must be 1 to 8 hexadecimal digits (0-9, A-F)",
				Application.ProductName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Stop);
			textBox.Focus();
			textBox.SelectAll();
		}

		/// <summary>
		/// Names the rule and puts the cursor back on the threshold that broke it.
		/// </summary>
		private void RefuseTemperature(TextBox textBox)
		{
			MessageBox.Show(this, "A temperature threshold must be a whole number of degrees Celsius",
				Application.ProductName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Stop);
			textBox.Focus();
			textBox.SelectAll();
		}

		/// <summary>
		/// Accepts any whole decimal number that fits in an int, with an optional sign.
		/// </summary>
		private static bool TryParseTemperature(string text, out int value)
		{
			return int.TryParse(text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out value);
		}
	}
}
