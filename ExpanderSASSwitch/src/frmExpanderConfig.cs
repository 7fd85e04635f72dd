using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Edits every value the expander lets the user change in one dialog: the SAS address, the
	/// three identity strings, the maximum route index count and the SSP virtual PHY flag. The
	/// rows follow the order of the expander view.
	/// </summary>
	public class frmExpanderConfig : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelSasAddress;
		private System.Windows.Forms.TextBox txtSasAddressHi;
		private System.Windows.Forms.TextBox txtSasAddressLo;
		private System.Windows.Forms.Label labelProductId;
		private System.Windows.Forms.TextBox txtProductId;
		private System.Windows.Forms.Label labelProductRev;
		private System.Windows.Forms.TextBox txtProductRev;
		private System.Windows.Forms.Label labelVendorId;
		private System.Windows.Forms.TextBox txtVendorId;
		private System.Windows.Forms.Label labelMaxRouteIndexes;
		private System.Windows.Forms.TextBox txtMaxRouteIndexes;
		private System.Windows.Forms.CheckBox chkSspVirtualPhyEnabled;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The numbers last given to the setters or accepted on OK. The getters return these,
		/// not the text, so they never see text that was refused. The strings and the flag are
		/// read from their controls, since any text and either state is a valid value.
		/// </summary>
		private uint _SasAddressHi = 0;
		private uint _SasAddressLo = 0;
		private uint _MaxRouteIndexes = 0;

		public frmExpanderConfig()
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
			this.labelProductId = new System.Windows.Forms.Label();
			this.txtProductId = new System.Windows.Forms.TextBox();
			this.labelProductRev = new System.Windows.Forms.Label();
			this.txtProductRev = new System.Windows.Forms.TextBox();
			this.labelVendorId = new System.Windows.Forms.Label();
			this.txtVendorId = new System.Windows.Forms.TextBox();
			this.labelMaxRouteIndexes = new System.Windows.Forms.Label();
			this.txtMaxRouteIndexes = new System.Windows.Forms.TextBox();
			this.chkSspVirtualPhyEnabled = new System.Windows.Forms.CheckBox();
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
			// labelProductId
			// 
			this.labelProductId.AutoSize = true;
			this.labelProductId.Location = new System.Drawing.Point(16, 46);
			this.labelProductId.Name = "labelProductId";
			this.labelProductId.Size = new System.Drawing.Size(97, 16);
			this.labelProductId.TabIndex = 3;
			this.labelProductId.Text = "Product Identifier:";
			// 
			// txtProductId
			// 
			this.txtProductId.Location = new System.Drawing.Point(168, 44);
			this.txtProductId.Name = "txtProductId";
			this.txtProductId.Size = new System.Drawing.Size(152, 20);
			this.txtProductId.TabIndex = 4;
			this.txtProductId.Text = "";
			// 
			// labelProductRev
			// 
			this.labelProductRev.AutoSize = true;
			this.labelProductRev.Location = new System.Drawing.Point(16, 74);
			this.labelProductRev.Name = "labelProductRev";
			this.labelProductRev.Size = new System.Drawing.Size(96, 16);
			this.labelProductRev.TabIndex = 5;
			this.labelProductRev.Text = "Product Revision:";
			// 
			// txtProductRev
			// 
			this.txtProductRev.Location = new System.Drawing.Point(168, 72);
			this.txtProductRev.Name = "txtProductRev";
			this.txtProductRev.Size = new System.Drawing.Size(152, 20);
			this.txtProductRev.TabIndex = 6;
			this.txtProductRev.Text = "";
			// 
			// labelVendorId
			// 
			this.labelVendorId.AutoSize = true;
			this.labelVendorId.Location = new System.Drawing.Point(16, 102);
			this.labelVendorId.Name = "labelVendorId";
			this.labelVendorId.Size = new System.Drawing.Size(93, 16);
			this.labelVendorId.TabIndex = 7;
			this.labelVendorId.Text = "Vendor Identifier:";
			// 
			// txtVendorId
			// 
			this.txtVendorId.Location = new System.Drawing.Point(168, 100);
			this.txtVendorId.Name = "txtVendorId";
			this.txtVendorId.Size = new System.Drawing.Size(152, 20);
			this.txtVendorId.TabIndex = 8;
			this.txtVendorId.Text = "";
			// 
			// labelMaxRouteIndexes
			// 
			this.labelMaxRouteIndexes.AutoSize = true;
			this.labelMaxRouteIndexes.Location = new System.Drawing.Point(16, 130);
			this.labelMaxRouteIndexes.Name = "labelMaxRouteIndexes";
			this.labelMaxRouteIndexes.Size = new System.Drawing.Size(134, 16);
			this.labelMaxRouteIndexes.TabIndex = 9;
			this.labelMaxRouteIndexes.Text = "Max Route Indexes (hex):";
			// 
			// txtMaxRouteIndexes
			// 
			// Hex, like the "(hex)" row in the expander view. Eight digits fill the uint, so longer
			// text cannot be typed.
			this.txtMaxRouteIndexes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtMaxRouteIndexes.Location = new System.Drawing.Point(168, 128);
			this.txtMaxRouteIndexes.MaxLength = 8;
			this.txtMaxRouteIndexes.Name = "txtMaxRouteIndexes";
			this.txtMaxRouteIndexes.Size = new System.Drawing.Size(72, 20);
			this.txtMaxRouteIndexes.TabIndex = 10;
			this.txtMaxRouteIndexes.Text = "0000";
			// 
			// chkSspVirtualPhyEnabled
			// 
			this.chkSspVirtualPhyEnabled.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chkSspVirtualPhyEnabled.Location = new System.Drawing.Point(16, 154);
			this.chkSspVirtualPhyEnabled.Name = "chkSspVirtualPhyEnabled";
			this.chkSspVirtualPhyEnabled.Size = new System.Drawing.Size(165, 24);
			this.chkSspVirtualPhyEnabled.TabIndex = 11;
			this.chkSspVirtualPhyEnabled.Text = "SSP Virtual PHY Enabled:";
			this.chkSspVirtualPhyEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 190);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(304, 4);
			this.panel1.TabIndex = 14;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(245, 202);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 12;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(165, 202);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmExpanderConfig
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(336, 237);
			// There is no close box. The dialog closes through the Ok and Cancel buttons or the
			// Enter and Escape keys mapped to them.
			this.ControlBox = false;
			this.Controls.Add(this.labelSasAddress);
			this.Controls.Add(this.txtSasAddressHi);
			this.Controls.Add(this.txtSasAddressLo);
			this.Controls.Add(this.labelProductId);
			this.Controls.Add(this.txtProductId);
			this.Controls.Add(this.labelProductRev);
			this.Controls.Add(this.txtProductRev);
			this.Controls.Add(this.labelVendorId);
			this.Controls.Add(this.txtVendorId);
			this.Controls.Add(this.labelMaxRouteIndexes);
			this.Controls.Add(this.txtMaxRouteIndexes);
			this.Controls.Add(this.chkSspVirtualPhyEnabled);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmExpanderConfig";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Selrovo SAS Expander Configuration";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmExpanderConfig_Closing);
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
		/// Returned exactly as typed. No length limit or character check is applied, because the
		/// code that sends the string has none.
		/// </summary>
		public string ProductId
		{
			get
			{
				return txtProductId.Text;
			}
			set
			{
				txtProductId.Text = value;
			}
		}

		/// <summary>
		/// Returned exactly as typed, like ProductId.
		/// </summary>
		public string ProductRev
		{
			get
			{
				return txtProductRev.Text;
			}
			set
			{
				txtProductRev.Text = value;
			}
		}

		/// <summary>
		/// Returned exactly as typed, like ProductId.
		/// </summary>
		public string VendorId
		{
			get
			{
				return txtVendorId.Text;
			}
			set
			{
				txtVendorId.Text = value;
			}
		}

		/// <summary>
		/// Shown as at least 4 hex digits, the form the view shows and the request sends. The
		/// ceiling, DefaultMaxRouteIndexes, is not known here; EditAllExpander compares the
		/// returned value with it.
		/// </summary>
		public uint MaxRouteIndexes
		{
			get
			{
				return _MaxRouteIndexes;
			}
			set
			{
				_MaxRouteIndexes = value;
				txtMaxRouteIndexes.Text = value.ToString("X4");
			}
		}

		public bool SspVirtualPhyEnabled
		{
			get
			{
				return chkSspVirtualPhyEnabled.Checked;
			}
			set
			{
				chkSspVirtualPhyEnabled.Checked = value;
			}
		}

		/// <summary>
		/// Validation runs only for OK, and Cancel closes without any checks. Only the three hex
		/// fields can hold text that is not a value; they are checked top to bottom and the first
		/// one that cannot be read keeps the dialog open. The numbers are stored together, only
		/// when all of them are valid.
		/// </summary>
		private void frmExpanderConfig_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				uint hi;
				uint lo;
				uint maxRouteIndexes;

				if (!frmSasAddress.TryParseHexWord(txtSasAddressHi.Text, out hi))
				{
					e.Cancel = true;
					Refuse(txtSasAddressHi, "Each SAS address word must be 1 to 8 hexadecimal digits (0-9, A-F)");
					return;
				}
				if (!frmSasAddress.TryParseHexWord(txtSasAddressLo.Text, out lo))
				{
					e.Cancel = true;
					Refuse(txtSasAddressLo, "Each SAS address word must be 1 to 8 hexadecimal digits (0-9, A-F)");
					return;
				}
				if (!frmSasAddress.TryParseHexWord(txtMaxRouteIndexes.Text, out maxRouteIndexes))
				{
					e.Cancel = true;
					Refuse(txtMaxRouteIndexes, "The maximum route indexes must be 1 to 8 hexadecimal digits (0-9, A-F)");
					return;
				}

				_SasAddressHi = hi;
				_SasAddressLo = lo;
				_MaxRouteIndexes = maxRouteIndexes;
			}
		}

		/// <summary>
		/// Names the rule and puts the cursor back on the field that broke it.
		/// </summary>
		private void Refuse(TextBox textBox, string message)
		{
			MessageBox.Show(this, message,
				Application.ProductName,
				MessageBoxButtons.OK,
				MessageBoxIcon.Stop);
			textBox.Focus();
			textBox.SelectAll();
		}
	}
}
