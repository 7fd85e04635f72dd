using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Modal notice that shows the outcome of a BIST receive or loopback test. The caller fills
	/// in the result and the error count from the device reply; there is nothing to enter.
	/// </summary>
	public class frmBistResult : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelBistResult;
		private System.Windows.Forms.Label lblBistResult;
		private System.Windows.Forms.Label labelBistErrorCount;
		private System.Windows.Forms.Label lblBistErrorCount;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button btnOk;
		private System.ComponentModel.Container components = null;

		public frmBistResult()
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
			this.labelBistResult = new System.Windows.Forms.Label();
			this.lblBistResult = new System.Windows.Forms.Label();
			this.labelBistErrorCount = new System.Windows.Forms.Label();
			this.lblBistErrorCount = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelBistResult
			// 
			this.labelBistResult.AutoSize = true;
			this.labelBistResult.Location = new System.Drawing.Point(16, 20);
			this.labelBistResult.Name = "labelBistResult";
			this.labelBistResult.Size = new System.Drawing.Size(40, 16);
			this.labelBistResult.TabIndex = 0;
			this.labelBistResult.Text = "Result:";
			// 
			// lblBistResult
			// 
			this.lblBistResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblBistResult.Location = new System.Drawing.Point(120, 16);
			this.lblBistResult.Name = "lblBistResult";
			this.lblBistResult.Size = new System.Drawing.Size(128, 20);
			this.lblBistResult.TabIndex = 1;
			this.lblBistResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelBistErrorCount
			// 
			this.labelBistErrorCount.AutoSize = true;
			this.labelBistErrorCount.Location = new System.Drawing.Point(16, 44);
			this.labelBistErrorCount.Name = "labelBistErrorCount";
			this.labelBistErrorCount.Size = new System.Drawing.Size(64, 16);
			this.labelBistErrorCount.TabIndex = 2;
			this.labelBistErrorCount.Text = "Error Count:";
			// 
			// lblBistErrorCount
			// 
			this.lblBistErrorCount.Location = new System.Drawing.Point(120, 40);
			this.lblBistErrorCount.Name = "lblBistErrorCount";
			this.lblBistErrorCount.Size = new System.Drawing.Size(128, 20);
			this.lblBistErrorCount.TabIndex = 3;
			this.lblBistErrorCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Location = new System.Drawing.Point(16, 72);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 4);
			this.panel1.TabIndex = 4;
			// 
			// btnOk
			// 
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(173, 84);
			this.btnOk.Name = "btnOk";
			this.btnOk.TabIndex = 5;
			this.btnOk.Text = "&Ok";
			// 
			// frmBistResult
			// 
			// Enter and Escape both close the notice through the one button.
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnOk;
			this.ClientSize = new System.Drawing.Size(264, 119);
			this.Controls.Add(this.labelBistResult);
			this.Controls.Add(this.lblBistResult);
			this.Controls.Add(this.labelBistErrorCount);
			this.Controls.Add(this.lblBistErrorCount);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.btnOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmBistResult";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BIST Result";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// "PASS" or "FAIL", shown as given.
		/// </summary>
		public string BistResult
		{
			set
			{
				lblBistResult.Text = value;
			}
		}

		/// <summary>
		/// The caller parses the count from hex; it is shown here in decimal.
		/// </summary>
		public uint BistErrorCount
		{
			set
			{
				lblBistErrorCount.Text = value.ToString();
			}
		}
	}
}
