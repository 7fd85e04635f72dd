using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Edits one 64-bit SAS address as the two 32-bit words it is stored and sent as. The same
	/// dialog serves the switch and the expander; the caller sets the caption.
	/// </summary>
	public class frmSasAddress : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelSasAddress;
		private System.Windows.Forms.TextBox txtSasAddressHi;
		private System.Windows.Forms.TextBox txtSasAddressLo;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The words last given to the setters or accepted on OK. The getters return these, not
		/// the text, so they never see text that was refused.
		/// </summary>
		private uint _SasAddressHi = 0;
		private uint _SasAddressLo = 0;

		public frmSasAddress()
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
			this.txtSasAddressHi.Location = new System.Drawing.Point(136, 16);
			this.txtSasAddressHi.MaxLength = 8;
			this.txtSasAddressHi.Name = "txtSasAddressHi";
			this.txtSasAddressHi.Size = new System.Drawing.Size(72, 20);
			this.txtSasAddressHi.TabIndex = 1;
			this.txtSasAddressHi.Text = "00000000";
			// 
			// txtSasAddressLo
			// 
			this.txtSasAddressLo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtSasAddressLo.Location = new System.Drawing.Point(216, 16);
			this.txtSasAddressLo.MaxLength = 8;
			this.txtSasAddressLo.Name = "txtSasAddressLo";
			this.txtSasAddressLo.Size = new System.Drawing.Size(72, 20);
			this.txtSasAddressLo.TabIndex = 2;
			this.txtSasAddressLo.Text = "00000000";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(272, 4);
			this.panel1.TabIndex = 5;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(213, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(133, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmSasAddress
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(304, 103);
			// There is no close box. The dialog closes through the Ok and Cancel buttons or the
			// Enter and Escape keys mapped to them.
			this.ControlBox = false;
			this.Controls.Add(this.labelSasAddress);
			this.Controls.Add(this.txtSasAddressHi);
			this.Controls.Add(this.txtSasAddressLo);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSasAddress";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SAS Address";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSasAddress_Closing);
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
		/// Validation runs only for OK, and Cancel closes without any checks. A word that is not
		/// hex keeps the dialog open, so the caller only ever reads words that were typed as
		/// such. Both words are stored together, only when both are valid.
		/// </summary>
		private void frmSasAddress_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				uint hi;
				uint lo;

				if (!TryParseHexWord(txtSasAddressHi.Text, out hi))
				{
					e.Cancel = true;
					RefuseHexWord(txtSasAddressHi);
					return;
				}
				if (!TryParseHexWord(txtSasAddressLo.Text, out lo))
				{
					e.Cancel = true;
					RefuseHexWord(txtSasAddressLo);
					return;
				}

				_SasAddressHi = hi;
				_SasAddressLo = lo;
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
		/// Accepts 1 to 8 hex digits with no "0x" prefix; surrounding spaces are ignored. Empty
		/// text and anything that does not fit in 32 bits is rejected. The other dialogs that take
		/// hex words use it too.
		/// </summary>
		internal static bool TryParseHexWord(string text, out uint value)
		{
			return uint.TryParse(text.Trim(), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value);
		}
	}
}
