using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Edits the partial pathway timeout of one PHY, in µs, with the same 0 to 15 up-down
	/// control as frmPhyConfig. The caller sets the caption to name the PHY.
	/// </summary>
	public class frmTimeout : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelPPTmout;
		private System.Windows.Forms.NumericUpDown numPartialPathwayTimeout;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmTimeout()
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
			this.labelPPTmout = new System.Windows.Forms.Label();
			this.numPartialPathwayTimeout = new System.Windows.Forms.NumericUpDown();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			// The up-down control is put in initialization until the end, so Maximum and Value
			// can be set in either order without an early range check.
			((System.ComponentModel.ISupportInitialize)(this.numPartialPathwayTimeout)).BeginInit();
			this.SuspendLayout();
			// 
			// labelPPTmout
			// 
			this.labelPPTmout.AutoSize = true;
			this.labelPPTmout.Location = new System.Drawing.Point(16, 18);
			this.labelPPTmout.Name = "labelPPTmout";
			this.labelPPTmout.Size = new System.Drawing.Size(153, 16);
			this.labelPPTmout.TabIndex = 0;
			this.labelPPTmout.Text = "Partial Pathway Timeout (µs):";
			// 
			// numPartialPathwayTimeout
			// 
			this.numPartialPathwayTimeout.Location = new System.Drawing.Point(176, 16);
			// The timeout ranges from 0 to 15 with 7 as the default, as in frmPhyConfig.
			this.numPartialPathwayTimeout.Maximum = new System.Decimal(new int[] {
																					 15,
																					 0,
																					 0,
																					 0});
			this.numPartialPathwayTimeout.Name = "numPartialPathwayTimeout";
			this.numPartialPathwayTimeout.Size = new System.Drawing.Size(72, 20);
			this.numPartialPathwayTimeout.TabIndex = 1;
			this.numPartialPathwayTimeout.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numPartialPathwayTimeout.Value = new System.Decimal(new int[] {
																				   7,
																				   0,
																				   0,
																				   0});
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
			// frmTimeout
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 103);
			// There is no close box. The dialog closes through the Ok and Cancel buttons or the
			// Enter and Escape keys mapped to them.
			this.ControlBox = false;
			this.Controls.Add(this.labelPPTmout);
			this.Controls.Add(this.numPartialPathwayTimeout);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmTimeout";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Partial Pathway Timeout";
			((System.ComponentModel.ISupportInitialize)(this.numPartialPathwayTimeout)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Whole µs from 0 to 15.
		/// </summary>
		public int Timeout
		{
			get
			{
				// There are no decimal places, so the cast to int drops nothing.
				return (int) numPartialPathwayTimeout.Value;
			}
			set
			{
				// NumericUpDown throws ArgumentOutOfRangeException for a value outside 0 to 15,
				// as the same control in frmPhyConfig does.
				numPartialPathwayTimeout.Value = value;
			}
		}
	}
}
