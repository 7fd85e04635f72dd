using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Modal dialog for the BIST test duration in seconds. The device counts in units of 20
	/// seconds from 1 to 0xFF, so the accepted range is 20 to 5100 seconds.
	/// </summary>
	public class frmBistDuration : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelDuration;
		private System.Windows.Forms.NumericUpDown numDuration;
		private System.Windows.Forms.Label labelRange;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.Container components = null;

		public frmBistDuration()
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
			this.labelDuration = new System.Windows.Forms.Label();
			this.numDuration = new System.Windows.Forms.NumericUpDown();
			this.labelRange = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			// The up-down control is put in initialization until the end, so Minimum, Maximum
			// and Value can be set in any order without an early range check.
			((System.ComponentModel.ISupportInitialize)(this.numDuration)).BeginInit();
			this.SuspendLayout();
			// 
			// labelDuration
			// 
			this.labelDuration.AutoSize = true;
			this.labelDuration.Location = new System.Drawing.Point(16, 20);
			this.labelDuration.Name = "labelDuration";
			this.labelDuration.Size = new System.Drawing.Size(126, 16);
			this.labelDuration.TabIndex = 0;
			this.labelDuration.Text = "Test &Duration (seconds):";
			// 
			// numDuration
			// 
			// The bounds are the 20 to 5100 seconds the request can carry. The step is 20 seconds
			// because the request sends the duration divided by 20 and drops any remainder.
			this.numDuration.Increment = new System.Decimal(new int[] {
																		  20,
																		  0,
																		  0,
																		  0});
			this.numDuration.Location = new System.Drawing.Point(168, 16);
			this.numDuration.Maximum = new System.Decimal(new int[] {
																		5100,
																		0,
																		0,
																		0});
			this.numDuration.Minimum = new System.Decimal(new int[] {
																		20,
																		0,
																		0,
																		0});
			this.numDuration.Name = "numDuration";
			this.numDuration.Size = new System.Drawing.Size(80, 20);
			this.numDuration.TabIndex = 1;
			this.numDuration.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.numDuration.Value = new System.Decimal(new int[] {
																	  20,
																	  0,
																	  0,
																	  0});
			// 
			// labelRange
			// 
			this.labelRange.Location = new System.Drawing.Point(16, 44);
			this.labelRange.Name = "labelRange";
			this.labelRange.Size = new System.Drawing.Size(232, 32);
			this.labelRange.TabIndex = 2;
			this.labelRange.Text = "From 20 to 5100 seconds. The device counts in steps of 20 seconds.";
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 84);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 4);
			this.panel1.TabIndex = 3;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(173, 96);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 4;
			this.btnOk.Text = "&Ok";
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(93, 96);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 5;
			this.btnCancel.Text = "&Cancel";
			// 
			// frmBistDuration
			// 
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(264, 131);
			this.Controls.Add(this.labelDuration);
			this.Controls.Add(this.numDuration);
			this.Controls.Add(this.labelRange);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBistDuration";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BIST Duration";
			((System.ComponentModel.ISupportInitialize)(this.numDuration)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The duration in seconds, within the bounds of numDuration.
		/// </summary>
		public int Duration
		{
			get
			{
				return (int)numDuration.Value;
			}
		}
	}
}
