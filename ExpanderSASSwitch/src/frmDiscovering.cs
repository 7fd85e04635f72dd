using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Non-modal notice shown with Show() while the topology scan runs and removed by the scan
	/// with Dispose(). It has no buttons and no close box, because the scan alone decides when
	/// it ends; the scan's DoEvents calls keep it painted.
	/// </summary>
	public class frmDiscovering : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelMessage;
		private System.ComponentModel.Container components = null;

		public frmDiscovering()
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
			this.labelMessage = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// labelMessage
			// 
			this.labelMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMessage.Location = new System.Drawing.Point(16, 16);
			this.labelMessage.Name = "labelMessage";
			this.labelMessage.Size = new System.Drawing.Size(248, 40);
			this.labelMessage.TabIndex = 0;
			this.labelMessage.Text = "Discovering topology, please wait...";
			this.labelMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// frmDiscovering
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(280, 72);
			this.ControlBox = false;
			this.Controls.Add(this.labelMessage);
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmDiscovering";
			this.ShowInTaskbar = false;
			// The notice has no owner, so it is centred on the screen and kept on top of the
			// main window for the length of the scan.
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Discovering Topology";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
