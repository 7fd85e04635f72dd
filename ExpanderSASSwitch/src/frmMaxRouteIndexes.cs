using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Edits the expander's maximum route index count in hex, the form the expander view shows
	/// and the request sends. The caller sets the caption.
	/// </summary>
	public class frmMaxRouteIndexes : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelMaxRouteIndexes;
		private System.Windows.Forms.TextBox txtMaxRouteIndexes;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The value last given to the setter or accepted on OK. The getter returns this, not the
		/// text, so it never sees text that was refused.
		/// </summary>
		private uint _MaxRouteIndexes = 0;

		public frmMaxRouteIndexes()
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
			this.labelMaxRouteIndexes = new System.Windows.Forms.Label();
			this.txtMaxRouteIndexes = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelMaxRouteIndexes
			// 
			this.labelMaxRouteIndexes.AutoSize = true;
			this.labelMaxRouteIndexes.Location = new System.Drawing.Point(16, 18);
			this.labelMaxRouteIndexes.Name = "labelMaxRouteIndexes";
			this.labelMaxRouteIndexes.Size = new System.Drawing.Size(134, 16);
			this.labelMaxRouteIndexes.TabIndex = 0;
			this.labelMaxRouteIndexes.Text = "Max Route Indexes (hex):";
			// 
			// txtMaxRouteIndexes
			// 
			// Eight digits fill the uint, so longer text cannot be typed.
			this.txtMaxRouteIndexes.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.txtMaxRouteIndexes.Location = new System.Drawing.Point(160, 16);
			this.txtMaxRouteIndexes.MaxLength = 8;
			this.txtMaxRouteIndexes.Name = "txtMaxRouteIndexes";
			this.txtMaxRouteIndexes.Size = new System.Drawing.Size(88, 20);
			this.txtMaxRouteIndexes.TabIndex = 1;
			this.txtMaxRouteIndexes.Text = "0000";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 52);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 4);
			this.panel1.TabIndex = 4;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(173, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmMaxRouteIndexes
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 103);
			// There is no close box. The dialog closes through the Ok and Cancel buttons or the
			// Enter and Escape keys mapped to them.
			this.ControlBox = false;
			this.Controls.Add(this.labelMaxRouteIndexes);
			this.Controls.Add(this.txtMaxRouteIndexes);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaxRouteIndexes";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Max Route Indexes";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmMaxRouteIndexes_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shown as at least 4 hex digits. The ceiling, DefaultMaxRouteIndexes, is not known here;
		/// the caller compares the returned value with it and shows its own message.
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

		/// <summary>
		/// Validation runs only for OK, and Cancel closes without any checks. Text that is not
		/// hex keeps the dialog open; any value that fits in a uint is accepted here.
		/// </summary>
		private void frmMaxRouteIndexes_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				uint maxRouteIndexes;

				if (!frmSasAddress.TryParseHexWord(txtMaxRouteIndexes.Text, out maxRouteIndexes))
				{
					e.Cancel = true;
					MessageBox.Show(this, "The maximum route indexes must be 1 to 8 hexadecimal digits (0-9, A-F)",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
					txtMaxRouteIndexes.Focus();
					txtMaxRouteIndexes.SelectAll();
					return;
				}

				_MaxRouteIndexes = maxRouteIndexes;
			}
		}
	}
}
