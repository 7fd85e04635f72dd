using System;
using System.Drawing;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Edits one temperature threshold in °C. The warning and failure thresholds share this
	/// dialog; the caller sets the caption to say which one is being edited.
	/// </summary>
	public class frmTemperature : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTemperature;
		private System.Windows.Forms.TextBox txtTemperature;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The value last given to the setter or accepted on OK. The getter returns this, not the
		/// text, so it never sees text that was refused.
		/// </summary>
		private int _Temperature = 0;

		public frmTemperature()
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
			this.labelTemperature = new System.Windows.Forms.Label();
			this.txtTemperature = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTemperature
			// 
			this.labelTemperature.AutoSize = true;
			this.labelTemperature.Location = new System.Drawing.Point(16, 18);
			this.labelTemperature.Name = "labelTemperature";
			this.labelTemperature.Size = new System.Drawing.Size(96, 16);
			this.labelTemperature.TabIndex = 0;
			this.labelTemperature.Text = "Temperature (°C):";
			// 
			// txtTemperature
			// 
			this.txtTemperature.Location = new System.Drawing.Point(136, 16);
			this.txtTemperature.Name = "txtTemperature";
			this.txtTemperature.Size = new System.Drawing.Size(112, 20);
			this.txtTemperature.TabIndex = 1;
			this.txtTemperature.Text = "0";
			this.txtTemperature.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			// frmTemperature
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 103);
			// There is no close box. The dialog closes through the Ok and Cancel buttons or the
			// Enter and Escape keys mapped to them.
			this.ControlBox = false;
			this.Controls.Add(this.labelTemperature);
			this.Controls.Add(this.txtTemperature);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTemperature";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Temperature Threshold";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTemperature_Closing);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Whole degrees Celsius, shown in decimal. No range is applied here; the callers and the
		/// request builder do not have one either.
		/// </summary>
		public int Temperature
		{
			get
			{
				return _Temperature;
			}
			set
			{
				_Temperature = value;
				txtTemperature.Text = value.ToString();
			}
		}

		/// <summary>
		/// Validation runs only for OK, and Cancel closes without any checks. Text that is not a
		/// whole number keeps the dialog open; any whole number that fits in an int is accepted.
		/// </summary>
		private void frmTemperature_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (this.DialogResult == DialogResult.OK)
			{
				int temperature;

				if (!int.TryParse(txtTemperature.Text.Trim(), NumberStyles.Integer, CultureInfo.CurrentCulture, out temperature))
				{
					e.Cancel = true;
					MessageBox.Show(this, "The temperature must be a whole number of degrees Celsius",
						Application.ProductName,
						MessageBoxButtons.OK,
						MessageBoxIcon.Stop);
					txtTemperature.Focus();
					txtTemperature.SelectAll();
					return;
				}

				_Temperature = temperature;
			}
		}
	}
}
