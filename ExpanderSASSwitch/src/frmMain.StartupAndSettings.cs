/*
 * Main form startup, shutdown, settings files and the File, EEPROM and Settings menu handlers. On
 * load the form exits if another process with the same name is running, then builds its views,
 * reads Settings.xml into options, lists COM ports 0 to 9 that comPort reports installed, and
 * opens the saved port, showing the options dialog when settings are missing or the port will not
 * open. A logon rebuilds the status views after Logon(true) succeeds. Closing logs off any open
 * session, closes the port and writes options back to Settings.xml. SettingsExp.xml holds
 * optionsexp and is only read or written from the File menu.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using System.Security;
using System.Security.Principal;

using BriviNix.TransPort;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Main form.
	/// </summary>
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region The main entry point for the application

		/// <summary>
		/// WinForms needs a single-threaded apartment on the UI thread for dialogs, drag and drop
		/// and the clipboard.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Blocks until the form closes; frmMain_Load and frmMain_Closing both run inside this
			// message loop.
			Application.Run(new frmMain());
		}

		#endregion

		#region Done buttons and controls

		private void AddSwitchFrontPanel()
		{
			// Controls added earlier sit higher in the z-order, so the SFP, port and PHY images
			// added first draw on top of pbFaceplate, which is added last and stays at the back.
			pnlMain.Controls.Add(pnlFront);

			pnlFront.Controls.Add(this.pbSfp3);
			pnlFront.Controls.Add(this.pbSfp2);
			pnlFront.Controls.Add(this.pbSfp1);
			pnlFront.Controls.Add(this.pbSfp0);
			pnlFront.Controls.Add(this.pbOnOff);
			pnlFront.Controls.Add(this.pbPort7);
			pnlFront.Controls.Add(this.pbPort6);
			pnlFront.Controls.Add(this.pbPort5);
			pnlFront.Controls.Add(this.pbPort4);
			pnlFront.Controls.Add(this.pbPort3);
			pnlFront.Controls.Add(this.pbPort2);
			pnlFront.Controls.Add(this.pbPort1);
			pnlFront.Controls.Add(this.pbPort0);
			pnlFront.Controls.Add(this.pbPhy35);
			pnlFront.Controls.Add(this.pbPhy34);
			pnlFront.Controls.Add(this.pbPhy33);
			pnlFront.Controls.Add(this.pbPhy32);
			pnlFront.Controls.Add(this.pbPhy31);
			pnlFront.Controls.Add(this.pbPhy30);
			pnlFront.Controls.Add(this.pbPhy29);
			pnlFront.Controls.Add(this.pbPhy28);
			pnlFront.Controls.Add(this.pbPhy27);
			pnlFront.Controls.Add(this.pbPhy26);
			pnlFront.Controls.Add(this.pbPhy25);
			pnlFront.Controls.Add(this.pbPhy24);
			pnlFront.Controls.Add(this.pbPhy23);
			pnlFront.Controls.Add(this.pbPhy22);
			pnlFront.Controls.Add(this.pbPhy21);
			pnlFront.Controls.Add(this.pbPhy20);
			pnlFront.Controls.Add(this.pbPhy19);
			pnlFront.Controls.Add(this.pbPhy18);
			pnlFront.Controls.Add(this.pbPhy17);
			pnlFront.Controls.Add(this.pbPhy16);
			pnlFront.Controls.Add(this.pbPhy15);
			pnlFront.Controls.Add(this.pbPhy14);
			pnlFront.Controls.Add(this.pbPhy13);
			pnlFront.Controls.Add(this.pbPhy12);
			pnlFront.Controls.Add(this.pbPhy11);
			pnlFront.Controls.Add(this.pbPhy10);
			pnlFront.Controls.Add(this.pbPhy9);
			pnlFront.Controls.Add(this.pbPhy8);
			pnlFront.Controls.Add(this.pbPhy7);
			pnlFront.Controls.Add(this.pbPhy6);
			pnlFront.Controls.Add(this.pbPhy5);
			pnlFront.Controls.Add(this.pbPhy4);
			pnlFront.Controls.Add(this.pbPhy3);
			pnlFront.Controls.Add(this.pbPhy2);
			pnlFront.Controls.Add(this.pbPhy1);
			pnlFront.Controls.Add(this.pbPhy0);
			pnlFront.Controls.Add(this.pbFaceplate);
		}

		private void RemoveSwitchFrontPanel()
		{
			// Takes the front panel off pnlMain first, so it leaves the screen as a whole before
			// its images are removed one by one.
			pnlMain.Controls.Remove(pnlFront);

			pnlFront.Controls.Remove(this.pbSfp3);
			pnlFront.Controls.Remove(this.pbSfp2);
			pnlFront.Controls.Remove(this.pbSfp1);
			pnlFront.Controls.Remove(this.pbSfp0);
			pnlFront.Controls.Remove(this.pbOnOff);
			pnlFront.Controls.Remove(this.pbPort7);
			pnlFront.Controls.Remove(this.pbPort6);
			pnlFront.Controls.Remove(this.pbPort5);
			pnlFront.Controls.Remove(this.pbPort4);
			pnlFront.Controls.Remove(this.pbPort3);
			pnlFront.Controls.Remove(this.pbPort2);
			pnlFront.Controls.Remove(this.pbPort1);
			pnlFront.Controls.Remove(this.pbPort0);
			pnlFront.Controls.Remove(this.pbPhy35);
			pnlFront.Controls.Remove(this.pbPhy34);
			pnlFront.Controls.Remove(this.pbPhy33);
			pnlFront.Controls.Remove(this.pbPhy32);
			pnlFront.Controls.Remove(this.pbPhy31);
			pnlFront.Controls.Remove(this.pbPhy30);
			pnlFront.Controls.Remove(this.pbPhy29);
			pnlFront.Controls.Remove(this.pbPhy28);
			pnlFront.Controls.Remove(this.pbPhy27);
			pnlFront.Controls.Remove(this.pbPhy26);
			pnlFront.Controls.Remove(this.pbPhy25);
			pnlFront.Controls.Remove(this.pbPhy24);
			pnlFront.Controls.Remove(this.pbPhy23);
			pnlFront.Controls.Remove(this.pbPhy22);
			pnlFront.Controls.Remove(this.pbPhy21);
			pnlFront.Controls.Remove(this.pbPhy20);
			pnlFront.Controls.Remove(this.pbPhy19);
			pnlFront.Controls.Remove(this.pbPhy18);
			pnlFront.Controls.Remove(this.pbPhy17);
			pnlFront.Controls.Remove(this.pbPhy16);
			pnlFront.Controls.Remove(this.pbPhy15);
			pnlFront.Controls.Remove(this.pbPhy14);
			pnlFront.Controls.Remove(this.pbPhy13);
			pnlFront.Controls.Remove(this.pbPhy12);
			pnlFront.Controls.Remove(this.pbPhy11);
			pnlFront.Controls.Remove(this.pbPhy10);
			pnlFront.Controls.Remove(this.pbPhy9);
			pnlFront.Controls.Remove(this.pbPhy8);
			pnlFront.Controls.Remove(this.pbPhy7);
			pnlFront.Controls.Remove(this.pbPhy6);
			pnlFront.Controls.Remove(this.pbPhy5);
			pnlFront.Controls.Remove(this.pbPhy4);
			pnlFront.Controls.Remove(this.pbPhy3);
			pnlFront.Controls.Remove(this.pbPhy2);
			pnlFront.Controls.Remove(this.pbPhy1);
			pnlFront.Controls.Remove(this.pbPhy0);
			pnlFront.Controls.Remove(this.pbFaceplate);
		}

		/// <summary>
		/// This and ConfigureStatisticsPhysicalPhyCount both write the shared phyCount field.
		/// Whichever runs last decides the count the rest of the form sees.
		/// </summary>
		private void ConfigurePhysicalPhyCount(int count)
		{
			this.phyCount = count;

			// Clearing first stops repeated calls from stacking nodes. The node index matches the
			// PHY number: count 3 gives "PHY 0", "PHY 1" and "PHY 2", and count 0 leaves the tree
			// empty.
			this.tvPhyStatus.Nodes.Clear();
			for (int i = 0; i < phyCount; i++)
				tvPhyStatus.Nodes.Add("PHY " + i.ToString());
		}


		private void ConfigureStatisticsPhysicalPhyCount(int count)
		{
			this.phyCount = count;

			// Same rebuild as ConfigurePhysicalPhyCount, applied to the statistics tree, so node i
			// again stands for PHY i.
			this.tvPhyStatistics.Nodes.Clear();
			for (int i = 0; i < phyCount; i++)
				tvPhyStatistics.Nodes.Add("PHY " + i.ToString());
		}

		#endregion

		#region Event Handler for frmMain Load

		private void frmMain_Load(object sender, System.EventArgs e)
		{
			// Check for multiple instances of this application. If other instance found,
			// show a message bos and prevent this instance of the application from running
			System.Diagnostics.Process currProcess = 
				System.Diagnostics.Process.GetCurrentProcess();
			// The result includes this process as well, so the Id test below is what tells another
			// instance apart from this one.
			System.Diagnostics.Process[] allProcesses = 
				System.Diagnostics.Process.GetProcessesByName(currProcess.ProcessName);
			foreach (System.Diagnostics.Process p in allProcesses) 
			{
				if ((p.ProcessName == currProcess.ProcessName) && (p.Id != currProcess.Id)) 
				{
					MessageBox.Show(
						Application.ProductName + "Already running. Re-activate from the system icon tray.", 
						Application.ProductName, 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
					// Kill ends this process at once, so the later setup never runs and
					// frmMain_Closing does not save options.
					currProcess.Kill();
					return;
				}
			}

			// Create the InternalData classes. There are more internal data classes
			// for phys. Those classes will be allocated when switch type is known.
			//
			expanderSwitchData = new ExpanderSwitchData();

			// These views are built before any logon; a successful logon replaces both with new
			// instances wired to events and context menus.
			expanderSwitchView = new ExpanderSwitchView(pageExpanderSwitchStatus, expanderSwitchData, expanderOrSwitch);
			indicators = new IndicatorPanel(pageExpanderSwitchStatus, expanderSwitchData);

			phystatisticsView = new PhyStatisticsView(phyStatTabPage);

			// Both combos must already hold items from the designer, or setting index 0 throws.
			cbxCounter1Src.SelectedIndex = 0;
			cbxCounter2Src.SelectedIndex = 0;

			// Initialize and setup the Available Phys list box
			                
			lbAvailablePhys = new GListBox(pnlTopologyRightBottom);

			lbAvailablePhys.Font = tvTopology.Font;
			// Five extra pixels per row, with 82-pixel columns, give room for the ImageList icons
			// next to each PHY name.
			lbAvailablePhys.ItemHeight += 5;
			lbAvailablePhys.MultiColumn = true;
			lbAvailablePhys.ColumnWidth = 82;
			lbAvailablePhys.ImageList = imagesAvailablePhys;
			lbAvailablePhys.DoubleClick += new EventHandler(lbAvailablePhys_DoubleClick);

			// Initialize status bar panels
			this.sbTime.Text = " " + DateTime.Now.ToShortTimeString() + " ";
			// The panel shows the short time padded with spaces, and hovering it shows the full
			// long date.
			this.sbTime.ToolTipText = DateTime.Now.ToLongDateString();

			// Load options
			bool loadOptionsFailed = LoadOptions();

			// Initialize hide to tray context menu
			this.ctxmnuIconHideWhenMinimized.Checked = options.HideWhenMinimized;

			// Turn on event log debugging if its specified
			InitializeEventLog();

			// Runs after LoadOptions and InitializeEventLog, so options and logging are set up by
			// the time it is called.
			InitPhys();

			// Disable tab control until user logon
			EnableVariousControls(false);

			// Build array if available Com ports
			for (int i = 0; i < 10; i++)
				if (comPort.PortInstalled(i))
					availableSerialPorts.Add(i);
					
			// If load option failed, try to show the options dialog to set the com port
			if (loadOptionsFailed)
				mnuSettingsOptions_Click(null, null);

			// Try to open the serial port. If failed to open,
			// show options message to allow user to select the port to use
			comPort.ComNumber = options.ComNumber;
			// Any failure to open the port sends the user to the options dialog to pick another
			// one. On a first run the dialog may already have opened the chosen port and saved its
			// number into options, so this reopens that same port.
			try
			{
				comPort.Open = true;
			}
			catch
			{
				mnuSettingsOptions_Click(null, null);
			}

			// The startup sound is played once port setup has finished.
			PlayWave(soundStartup, false, false);
		}

		#endregion

		#region Event Handler for frmMain Closing

		private void frmMain_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// An enabled Log Off item is taken to mean a session is open; the logoff is logged and
			// ended before the port is closed below.
			if (mnuFileLogoff.Enabled)
			{
				LogLogonEvent(false, sbUser.Text);
				Logon(false);
			}

			comPort.Open = false;
			// Written after the port is closed; options.ComNumber only changes when a port opened
			// successfully, so the saved port is the last one that worked.
			SaveOptions();
			PlayWave(soundShutdown, false, true);
			// Under Mono the tray icon must be hidden before exit, else its finalizer throws or the exit hangs.
			notifyIcon.Visible = false;
		}

		#endregion

		#region Save and Load Options

		/// <summary>
		/// Loads the saved options. Creates one if no options found yet.
		/// </summary>
		/// <returns>True if an error occured loading options. False if no error
		/// occurred.</returns>
		public bool LoadOptions()
		{
			bool result = false;

			string file = Path.Combine(Application.StartupPath, "Settings.xml");

			if (File.Exists(file))
			{
				XmlSerializer s = 
					new XmlSerializer(typeof(Options));
				// Setting XmlResolver to null stops the reader from fetching any external DTD or
				// entity that the file points to.
				Stream fs = new FileStream(file, FileMode.Open);
				XmlTextReader reader = new XmlTextReader(fs);
				reader.XmlResolver = null;
				try
				{
					// Any deserialization error falls into the catch, which swaps in default
					// Options and reports failure so frmMain_Load opens the options dialog.
					options = (Options)s.Deserialize(reader);
					result = false;
				}
				catch
				{
					// Something wrong with Settings.xml. Create an empty one
					this.options = new Options();
					result = true;
				}
				finally
				{
					// Closing an XmlTextReader built on a stream also closes that FileStream,
					// which releases the file.
					reader.Close();
				}
			}
			else
			{
				// No options yet. Create one
				this.options = new Options();
				// Return true (load failed status) to allow first time user to
				// initialize this application
				result = true;
			}

			return result;
		}

		/// <summary>
		/// Saves the options.
		/// </summary>
		public void SaveOptions()
		{
			// Same path that LoadOptions reads, in the application's startup folder.
			string file = Path.Combine(Application.StartupPath, "Settings.xml");

			XmlSerializer s = new XmlSerializer(typeof(Options));
			// Creates Settings.xml, or empties an existing one, before serializing, so a Serialize
			// failure can leave the file empty or incomplete for the next LoadOptions.
			XmlTextWriter writer = new XmlTextWriter(file, Encoding.UTF8);

			try
			{
				s.Serialize(writer, options);
			}
			finally
			{
				writer.Close();
			}
		}

		/// <summary>
		/// Loads the expander options.
		/// </summary>
		public void ExpanderLoadOptions()
		{
			// Expander configuration lives in its own file, apart from the application options in
			// Settings.xml.
			string file = Path.Combine(Application.StartupPath, "SettingsExp.xml");
			
			if (File.Exists(file))
			{
				// Stays in the status bar until the finally block calls UpdateStatusBarStatus.
				sbStatus.Text = "Loading from " + Application.StartupPath + "\\SettingsExp.xml";

				XmlSerializer s = 
					new XmlSerializer(typeof(OptionsExp));
				Stream fs = new FileStream(file, FileMode.Open);
				XmlTextReader reader = new XmlTextReader(fs);
				reader.XmlResolver = null;
				try
				{
					// Any exception from here to the end of the try, including one from the status
					// refresh, is reported in the catch below.
					optionsexp = (OptionsExp)s.Deserialize(reader);

					// Initialize
					for (int i = 0; i < expanderSwitchData.PhysicalPhyCount; i++)
						expanderSwitchPhyOptions[i] = 1;
					// After a successful deserialize every physical PHY entry and the expander
					// flag are set to 1; the loop runs to PhysicalPhyCount, so
					// expanderSwitchPhyOptions must hold at least that many entries. Logging off
					// sets expanderSwitchOptions back to 0.
					expanderSwitchOptions = 1;
					// Pauses the UI thread for 200 ms before the confirmation box appears.
					Thread.Sleep(200);
					
					MessageBox.Show(this, 
						"Configuration loaded from " + 
						Application.StartupPath + "\\SettingsExp.xml",
						" Selrovo SAS Products Manager",
						MessageBoxButtons.OK,
						MessageBoxIcon.Information);

					// Only the tab on screen is refreshed; other tabs keep their old data until
					// next read.
					if (tabControl.SelectedTab == pageExpanderSwitchStatus)
						GetExpanderSwitchStatus();
					else if (tabControl.SelectedTab == pagePhyStatus)
						GetPhyStatus(phySelected);

				}
				catch
				{
					// Deserialization and refresh errors are reported here and not rethrown, so
					// the menu handler never sees them.
					MessageBox.Show(this, 
						"Configuration could not be loaded from " + 
						Application.StartupPath + "\\SettingsExp.xml",
						" Selrovo SAS Products Manager",
						MessageBoxButtons.OK,
						MessageBoxIcon.Error);
				}
				finally
				{
					// Runs on success and on failure, so the reader is closed and the status bar
					// reset either way.
					reader.Close();

					UpdateStatusBarStatus();
				}
			}
			else
				MessageBox.Show(this, 
					"SettingsExp.xml does not exist", 
					" Selrovo SAS Products Manager",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
		}

		/// <summary>
		/// Saves the expander options as XML file.
		/// </summary>
		public void ExpanderSaveOptions()
		{
			string file = Path.Combine(Application.StartupPath, "SettingsExp.xml");

			XmlSerializer s = new XmlSerializer(typeof(OptionsExp));
			// The file is created or emptied here, before anything is serialized into it.
			XmlTextWriter writer = new XmlTextWriter(file, Encoding.UTF8);

			try
			{
				sbStatus.Text = "Saving to " + Application.StartupPath + "\\SettingsExp.xml";
				s.Serialize(writer, optionsexp);
				// Holds the UI thread for 200 ms with the "Saving to" text showing.
				Thread.Sleep(200);
				MessageBox.Show(this, 
					"Configuration saved to " + 
					Application.StartupPath + "\\SettingsExp.xml",
					" Selrovo SAS Products Manager",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				}
			finally
			{
				// With no catch, a Serialize error still closes the writer and resets the status
				// bar, then passes up to mnuSaveToFile_Click.
				writer.Close();
				UpdateStatusBarStatus();
			}
		}

		#endregion

		#region Event Handler for File menu

		private void mnuFileLogon_Click(object sender, System.EventArgs e)
		{
			// Nothing happens unless the password check passes.
			if (CheckPassword()) 
			{
				try
				{
					// The logon sound plays while Logon(true) runs; the finally block stops it
					// even if a step throws.
					PlayWave(soundLogon, true, false);

					// Retrieve switch status
					if (Logon(true))
					{
						StopWave();

						// A new view replaces the one built in frmMain_Load. It is hidden while
						// events, the context menu and the image list are attached, then shown.
						expanderSwitchView = new ExpanderSwitchView(pageExpanderSwitchStatus, expanderSwitchData, expanderOrSwitch);
						expanderSwitchView.Visible = false;
						expanderSwitchView.DoubleClick += new EventHandler(SwitchView_DoubleClick);
						expanderSwitchView.ContextMenu = ctxmnuSwitch;
						expanderSwitchView.SmallImageList = imagesViewEdit;
						expanderSwitchView.Visible = true;

						EnableVariousControls(true);

						// A fresh indicator panel is created hidden, and its
						// UpdateSwitchParameters callback is wired to this form.
						indicators = new IndicatorPanel(pageExpanderSwitchStatus, expanderSwitchData);
						indicators.Visible = false;
						indicators.UpdateSwitchParameters += new IndicatorPanel.CallbackHandler(UpdateSwitchParametersCallback);

						// The PHY view is always built for ExpanderFamily.Family7150 here,
						// whatever the connected device.
						phyView = new PhyView(pnlPhyStatusRight, ExpanderFamily.Family7150, expanderOrSwitch);
						phyView.DoubleClick += new EventHandler(PhyView_DoubleClick);

						phyView.ContextMenu = ctxmnuPhy;
						phyView.SmallImageList = imagesViewEdit;
						
						// The Windows account name is padded with spaces for the status panel; the
						// same text is logged now and again at logoff.
						sbUser.Text = " " + WindowsIdentity.GetCurrent().Name;
						LogLogonEvent(true, sbUser.Text);

						ShowExpanderSwitchOn(true);
					}
					else
					{
						StopWave();

						// Status text and icon are cleared so no half-finished logon state stays
						// visible.
						sbStatus.Text = "";
						sbStatus.Icon = null;
						MessageBox.Show(this,
							"Unable to communicate with a Selrovo SAS Product. Please check serial port connection.",
							" Selrovo SAS Product Manager",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
				finally
				{
					StopWave();
				}
			}
		}

		private void mnuFileLogoff_Click(object sender, System.EventArgs e)
		{
			// Logged before sbUser is reset below, so the logoff entry carries the same user name
			// as the logon.
			LogLogonEvent(false, sbUser.Text);
			Logon(false);
			ShowExpanderSwitchOn(false);
			EnableVariousControls(false);
			sbUser.Text = " Not Logged On ";
			sbStatus.Text = "";
			sbStatus.Icon = null;
			// Reverses the 1 set by ExpanderLoadOptions, so a later session starts without the
			// loaded flag.
			expanderSwitchOptions = 0;
		}

		private void mnuFileExit_Click(object sender, System.EventArgs e)
		{
			// Close raises frmMain_Closing, which performs logoff, port close and option saving.
			this.Close();
		}

		private void mnuSaveToFile_Click(object sender, System.EventArgs e)
		{
			ExpanderSaveOptions();
		}

		private void mnuLoadFromFile_Click(object sender, System.EventArgs e)
		{
			ExpanderLoadOptions();
		}
		#endregion
		
		#region Event Handler for EEPROM menu

		private void mnuSaveToEEPROM_Click(object sender, System.EventArgs e)
		{
			ExpanderSaveToEEPROM();
		}

		private void mnuClearEEPROM_Click(object sender, System.EventArgs e)
		{
			ExpanderClearEEPROM();
		}

		#endregion

		#region Event Handler for Settings menu

		private void mnuSettingsSwitchView_Click(object sender, System.EventArgs e)
		{
			frmSwitchViewSetting setting = new frmSwitchViewSetting();
			try
			{
				// The dialog starts from the current style; only OK stores the new style and
				// redraws the views.
				setting.SwitchViewStyle = options.ViewStyle;
				if (setting.ShowDialog() == DialogResult.OK)
				{
					options.ViewStyle = setting.SwitchViewStyle;
					RefreshViewStyle();
				}
			}
			finally
			{
				// A form shown with ShowDialog is not disposed when it closes, so it is disposed
				// here.
				setting.Dispose();
			}
		}

		private void mnuSettingsOptions_Click(object sender, System.EventArgs e)
		{
			frmOptions parms = new frmOptions();
			try
			{
				// Init parms
				parms.CliBackColor = this.txtCLI.BackColor;
				parms.CliFont = this.txtCLI.Font;
				parms.PlaySounds = options.PlaySounds;
				parms.HideWhenMinimized = options.HideWhenMinimized;

				// Build combo box
				foreach (int i in availableSerialPorts)
					parms.cbxComNumber.Items.Add("Com " + i.ToString()); 
				// The port in options.ComNumber is preselected, or the first available port when
				// it is not listed, so pressing OK without changing it keeps that port.
				if (parms.cbxComNumber.Items.Count > 0) parms.cbxComNumber.SelectedIndex = Math.Max(0, availableSerialPorts.IndexOf(options.ComNumber));

				// Update values
				if (parms.ShowDialog() == DialogResult.OK)
				{
					txtCLI.BackColor = parms.CliBackColor;
					txtCLI.Font = parms.CliFont;
					options.PlaySounds = parms.PlaySounds;
					options.HideWhenMinimized = parms.HideWhenMinimized;
					ctxmnuIconHideWhenMinimized.Checked = options.HideWhenMinimized;

					// The port is closed before switching, and DoEvents lets pending window
					// messages run first.
					comPort.Open = false;
					Application.DoEvents();
					// SelectedIndex stays -1 when no ports were found, and then the port is left
					// closed.
					if (parms.cbxComNumber.SelectedIndex >= 0)
					{
						// Combo items were added in the order of availableSerialPorts, so the
						// selected index maps straight back to a port number.
						comPort.ComNumber = (int)availableSerialPorts[parms.cbxComNumber.SelectedIndex];

						try
						{
							comPort.Open = true;
							// options.ComNumber changes only after Open succeeds, so a port that
							// would not open is never saved.
							options.ComNumber = comPort.ComNumber;
						}
						catch
						{
							MessageBox.Show("Cannot open the selected serial Comm port", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
				}
			}
			finally
			{
				parms.Dispose();
			}
		}

		private void mnuConfigureExpanderSwitch_Click(object sender, System.EventArgs e)
		{
			// An expanderOrSwitch of 0 edits switch settings; any other value edits expander
			// settings and also sends the advanced parameters. Each Edit call returns true when
			// the user accepts, and only then are values sent and status read back.
			if(expanderOrSwitch == 0){
				if (expanderSwitchData.EditAllSwitch())
				{
					SetExpanderSwitchParameters();
					GetExpanderSwitchStatus();
				}
			}else{
				if (expanderSwitchData.EditAllExpander())
				{
					SetExpanderSwitchParameters();
					SetExpanderSwitchAdvancedParameters();
					GetExpanderSwitchStatus();
				}
			}
		}

		private void mnuConfigureStatistics_Click(object sender, System.EventArgs e)
		{
			frmStatConfig setting = new frmStatConfig();
			try
			{
				setting.Text = "Reset Error Counters";
				// The dialog offers PHYs 0 to PhysicalPhyCount - 1 for selection.
				setting.PhyCount = expanderSwitchData.PhysicalPhyCount;
				if (setting.ShowDialog() == DialogResult.OK)
				{
					// keepCliTimerRunning is held true while each selected PHY is reset with the
					// same three counter flags, and set false once the loop ends.
					this.keepCliTimerRunning = true;
					foreach (int i in setting.Phys)
						StartResetErrorCounters(i, setting.IsPhyResetErrCounters, setting.IsLinkResetErrCounters, setting.IsPcmResetErrCounters);				
					this.keepCliTimerRunning = false;
				}
			}
			finally
			{
				// Disposed on every path, as with the other dialogs here.
				setting.Dispose();
			}
		}

		#endregion
	}
}
