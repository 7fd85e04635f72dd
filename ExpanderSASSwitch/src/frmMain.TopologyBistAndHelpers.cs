/*
 * Builds the SAS topology tree from the device hierarchy, runs BIST (built-in self test) commands
 * on the connected product, and keeps the form's controls, menus, status bar and window size in
 * step with the logon and online state. Each BIST starter packs its arguments into a text command
 * of the form "GUI n ..." and hands it to one of three senders. A sender writes the command over
 * comPort, waits for a reply framed by percent signs, parses it and shows a result dialog or an
 * error. The senders clear cliEnabled while they wait and re-enable timerCLIDelay when they
 * finish. ShowExpanderSwitchOn and EnableVariousControls switch the UI between the online and
 * offline states, using expanderOrSwitch to choose between the switch layout (0) and the expander
 * layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading   ;
using System.Text.RegularExpressions;

using BriviNix.TransPort;

namespace ExpanderSASSwitch
{
	public partial class frmMain : System.Windows.Forms.Form
	{
///////////////////////////////////////////////////////////////////////////////

		private void RecursiveDisplay(TreeNode expanderNode, Device expanderDevice)
		{
			// Walks one level of children under expanderDevice and calls itself for edge and
			// fanout expanders, so the whole tree below the root is built depth-first. End devices
			// are leaves.
			for(int i = 0; i < expanderDevice.DeviceCount; i++)
			{
				Device curDevice = expanderDevice.GetDevice(i);
				// The label names the PHYs the child is attached through. The child device goes in
				// Tag for the double-click handlers.
				TreeNode curNode = expanderNode.Nodes.Add("PHY" + (curDevice.ParentPhys.Count > 1 ? "s " : " ") + curDevice.ParentPhyString);
				curNode.Tag = curDevice;

				// Picks the icon and the label suffix from the device type. Any type not listed
				// falls to the default and is shown as an unknown end device with no address or
				// link rate.
				switch(curDevice.DeviceType)
				{
					case TopologyDeviceType.SataDrive:
					{
						curNode.ImageIndex = ndxDrive;
						curNode.Text += ": SATA Device - " + curDevice.SasAddressString + " - " + curDevice.NegotiatedPhysicalLinkRateString;
					}
					break;

					case TopologyDeviceType.SasHba:
					{
						curNode.ImageIndex = ndxHba;
						curNode.Text += ": SAS Initiator - " + curDevice.SasAddressString + " - " + curDevice.NegotiatedPhysicalLinkRateString;
					}
					break;

					case TopologyDeviceType.SasDrive:
					{
						curNode.ImageIndex = ndxDrive;
						curNode.Text += ": SAS Target - " + curDevice.SasAddressString + " - " + curDevice.NegotiatedPhysicalLinkRateString;
					}
					break;

					case TopologyDeviceType.EdgeExpander:
					{
						curNode.ImageIndex = ndxExpander;
						curNode.Text += ": Edge Expander - " + curDevice.SasAddressString + " - " + curDevice.NegotiatedPhysicalLinkRateString;
						RecursiveDisplay(curNode, curDevice);					// recursively draw expanders connected to this
					}
					break;

					case TopologyDeviceType.FanoutExpander:
					{
						curNode.ImageIndex = ndxExpander;
						curNode.Text += ": Fanout Expander - " + curDevice.SasAddressString + " - " + curDevice.NegotiatedPhysicalLinkRateString;
						RecursiveDisplay(curNode, curDevice);					// recursively draw expanders connected to this
					}
					break;

					default:
					{
						curNode.ImageIndex = ndxNoDevice;
						curNode.Text += ": Unknown End Device";
					}
					break;
				}

				// Gives the selected state the same icon as the unselected one, so the icon does
				// not change when the node is clicked.
				curNode.SelectedImageIndex = curNode.ImageIndex;
			}
		}

///////////////////////////////////////////////////////////////////////////////

		private void tvTopology_DoubleClick(object sender, System.EventArgs e)
		{
			// Double-click selection only works when both the switch and the PHY parameters may be
			// set.
			if(!allowSetSwitchParameters || !allowSetPhyParameters)
				return;
			if(tvTopology.SelectedNode != null && tvTopology.SelectedNode.Tag != null)
			{
				Device d = (Device) tvTopology.SelectedNode.Tag;
				// A child can hang off several PHYs. Only the first entry in ParentPhys is
				// selected.
				SelectPhy((int) d.ParentPhys[0]);
			}
		}


		private void lbAvailablePhys_DoubleClick(object sender, System.EventArgs e)
		{
			if(!allowSetSwitchParameters || !allowSetPhyParameters)
				return;
			int selectedIndex = lbAvailablePhys.SelectedIndex;
			if(selectedIndex >= 0)
			{
				GListBoxItem item = (GListBoxItem) lbAvailablePhys.Items[selectedIndex];
				// A Tag of -1 or below marks a list entry that has no PHY, so double-clicking it
				// does nothing.
				if(item.Tag > -1)
					SelectPhy(item.Tag);
			}
		}

		private void ctxmnuTopologyRefresh_Click(object sender, System.EventArgs e)
		{
			// Reuses the View > Refresh handler, which does not use its sender or args here.
			mnuViewRefresh_Click(null, null);
		}

		private void ClearTopology()
		{
			// The BeginUpdate/EndUpdate pairs stop the tree and the list from repainting while
			// they are cleared.
			tvTopology.BeginUpdate();
			tvTopology.Nodes.Clear();
			tvTopology.EndUpdate();

			lbAvailablePhys.BeginUpdate();
			lbAvailablePhys.Items.Clear();
			lbAvailablePhys.EndUpdate();
		}

		private void SendBistRequestLoopBkRcv(string request)
		{
			try
			{
				string response = string.Empty;

				comPort.Open = true;			// open communications channel
				// Keeps the CLI timer from using the port while this exchange waits for its reply.
				// The finally block re-enables timerCLIDelay on every exit path, including the
				// early returns.
				cliEnabled = false;				// this it so the timer does not respond while we are waiting

				// Waits for a reply framed by percent signs, using a wait of 20000 against 3000 in
				// the other two senders. A negative result logs the user off.
				if(comPort.SendAndWait(20000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;				// get the response
					if(response != string.Empty)
					{
						// parse the response
						Regex parser = new Regex(@"[^ ]+");						// parse out string response
						// After the '%' framing is stripped, the reply is split on spaces. m[0] is
						// a decimal status, m[1] is the pass/fail flag and m[2] is a hex error
						// count. For example, "%0 1 1A%" yields status 0, FAIL and 26 errors.
						MatchCollection m = parser.Matches(response.Trim('%'));			// get parameters seperated by spaces
						if(m.Count>0)
						{
							// Any non-zero status is shown as an error and no result dialog opens.
							// The user stays logged on here, unlike in the other two senders.
							if(Convert.ToInt32(m[0].Value) != 0)
							{
								MessageBox.Show("Function response error: " + m[0].Value, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
							else
							{
								frmBistResult resultDialog = new frmBistResult();

								if(Convert.ToInt32(m[1].Value) == 1)
									resultDialog.BistResult = "FAIL";
								else
									resultDialog.BistResult = "PASS";
								// The error count is parsed as base-16 into an unsigned 32-bit
								// value.
								resultDialog.BistErrorCount = Convert.ToUInt32(m[2].Value, 16);
								if(resultDialog.ShowDialog() == DialogResult.OK)
								{
									try
									{
										keepCliTimerRunning = true;
									}
									finally
									{
										Cursor = Cursors.Default;
										keepCliTimerRunning=false;
									}
								}
							}
						}
						else
						{
							ShowFatalErrorMessage("Invalid response parameters");
							return;
						}
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				// restart the CLI disabled timer
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}

		private void SendBistRequestTrans(string request)
		{
			try
			{
				string response = string.Empty;

				comPort.Open = true;			// open communications channel
				cliEnabled = false;				// this is so the timer does not respond while we are waiting

				// Same exchange as the loopback sender. Here a non-zero status or a malformed
				// reply logs the user off through ShowFatalErrorMessage, and success opens the
				// transmit dialog, which is shown no reply data.
				if(comPort.SendAndWait(3000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;				// get the response
					if(response != string.Empty)
					{
						// parse the response
						Regex parser = new Regex(@"[^ ]+");						// parse out string response
						MatchCollection m = parser.Matches(response.Trim('%'));			// get parameters seperated by spaces
						if(m.Count>0)
						{
							if(Convert.ToInt32(m[0].Value) != 0)
							{
								ShowFatalErrorMessage("Function response error: " + m[0].Value);
								return;
							}
							else
							{
								frmBistTransmit transmitDialog = new frmBistTransmit();

								if(transmitDialog.ShowDialog() == DialogResult.OK)
								{
									try
									{
										keepCliTimerRunning = true;
									}
									finally
									{
										Cursor = Cursors.Default;
										keepCliTimerRunning=false;
									}
								}
							}
						}
						else
						{
							ShowFatalErrorMessage("Invalid response parameters");
							return;
						}
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				// restart the CLI disabled timer
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}

		private void SendBistRequestRstDur(string request)
		{
			try
			{
				string response = string.Empty;

				comPort.Open = true;			// open communications channel
				cliEnabled = false;				// this is so the timer does not respond while we are waiting

				if(comPort.SendAndWait(3000, request + "\n", "%[^%]*%") >= 0)
				{
					response = comPort.WaitForLastMatch.Value;				// get the response
					if(response != string.Empty)
					{
						// parse the response
						Regex parser = new Regex(@"[^ ]+");						// parse out string response
						MatchCollection m = parser.Matches(response.Trim('%'));			// get parameters seperated by spaces
						if(m.Count>0)
						{
							// Only the status field is checked. A zero status simply returns with
							// no dialog, because duration and reset commands need no result shown.
							if(Convert.ToInt32(m[0].Value) != 0)
								ShowFatalErrorMessage("Function response error: " + m[0].Value);
							return;
						}
						else
						{
							ShowFatalErrorMessage("Invalid response parameters");
							return;
						}
					}
				}
				else
					mnuFileLogoff_Click(null, null);
			}
			finally
			{
				// restart the CLI disabled timer
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}

		// Send BIST Loopback and Receive request to product
		private void StartBistLoopbackTest(int phyNum, BistPatterns bistPattern, BistPhyRates bistPhyRate, 
			string usrPattern, bool usrKDType1, bool usrKDType2, bool usrKDType3, bool usrKDType4)
		{
			// Keeps only the low 8 bits, so the PHY number fits the two-hex-digit field in the
			// request.
			phyNum &= 0xFF;			// bound phyNum

			sbStatus.Text = " Sending Loopback BIST pattern request for ";
			sbStatus.Text += phyNum <= 0xFF ? "PHY " + phyNum.ToString() : "All PHYs";

			int key = 0;
			int bp = (int) bistPattern;
			int pr = (int) bistPhyRate;
			// The rate enum is sent as 8 when its value is 0 and as 9 for any other value.
			if(pr == 0)
				pr = 8;
			else
				pr = 9;

			// Loopback packs the four flags in reverse order: type 4 is bit 0 and type 1 is bit 3.
			// With types 1 and 3 set, key = 8 + 2 = 10, which is sent as "A".
			if(usrKDType4)			key += 1;
			else					key += 0;
			if(usrKDType3)			key += 2;
			else					key += 0;
			if(usrKDType2)			key += 4;
			else					key += 0;
			if(usrKDType1)			key += 8;
			else					key += 0;

			// For example, PHY 5, pattern 2 and rate 0 give "GUI 5 05 2 8 " followed by usrPattern
			// and the key digit.
			string request = "GUI 5 " + phyNum.ToString("X2") + " " + bp.ToString("X1") + " " + pr.ToString("X1")
				+ " " + usrPattern + " " + key.ToString("X1");
			SendBistRequestLoopBkRcv(request);
		}

		// Send BIST Receive request to product
		private void StartBistReceiveTest(int phyNum, BistPatterns bistPattern, BistPhyRates bistPhyRate, 
			string usrPattern, bool usrKDType1, bool usrKDType2, bool usrKDType3, bool usrKDType4)
		{
			phyNum &= 0xFF;			// bound phyNum

			sbStatus.Text = " Sending Receive BIST pattern request for ";
			sbStatus.Text += phyNum <= 0xFF ? "PHY " + phyNum.ToString() : "All PHYs";

			int bp = (int) bistPattern;
			int pr = (int) bistPhyRate;
			int key = 0;
			if(pr == 0)
				pr = 8;
			else
				pr = 9;

			// Receive packs the flags in forward order: type 1 is bit 0 and type 4 is bit 3. With
			// types 1 and 3 set, key = 1 + 4 = 5, which is sent as "5".
			if(usrKDType1)			key += 1;
			else					key += 0;
			if(usrKDType2)			key += 2;
			else					key += 0;
			if(usrKDType3)			key += 4;
			else					key += 0;
			if(usrKDType4)			key += 8;
			else					key += 0;

			string request = "GUI 6 " + phyNum.ToString("X2") + " " + bp.ToString("X1") + " " + pr.ToString("X1")
				+ " " + usrPattern + " " + key.ToString("X1");
			// The receive test shares the loopback sender, so its reply is parsed into the same
			// PASS/FAIL and error-count dialog.
			SendBistRequestLoopBkRcv(request);
		}

		// Send BIST Transmit request to product
		private void StartBistTransmitTest(int phyNum, BistPatterns bistPattern, BistPhyRates bistPhyRate, 
			string usrPattern, bool usrKDType1, bool usrKDType2, bool usrKDType3, bool usrKDType4)
		{
			phyNum &= 0xFF;			// bound phyNum

			sbStatus.Text = " Sending Transmit BIST pattern request for ";
			// A masked value of 0xFF is labelled "All PHYs" here. Every other value names the PHY.
			sbStatus.Text += phyNum < 0xFF ? "PHY " + phyNum.ToString() : "All PHYs";

			int bp = (int) bistPattern;
			int pr = (int) bistPhyRate;
			int key = 0;
			if(pr == 0)
				pr = 8;
			else
				pr = 9;

			if(usrKDType1)			key += 1;
			else					key += 0;
			if(usrKDType2)			key += 2;
			else					key += 0;
			if(usrKDType3)			key += 4;
			else					key += 0;
			if(usrKDType4)			key += 8;
			else					key += 0;

			string request = "GUI 7 " + phyNum.ToString("X2") + " " + bp.ToString("X1") + " " + pr.ToString("X1")
				+ " " + usrPattern + " " + key.ToString("X1");
			// The transmit test uses its own sender, which opens the transmit dialog instead of a
			// result dialog.
			SendBistRequestTrans(request);
		}

		// Set the BIST duration for transmit and receive test request to product
		
		// durtion from 20 seconds(0x01) to 5100 seconds(0xFF)
		private void SetBistTestDuration(int duration)
		{
			// Integer division into 20-second units: 100 gives 5 ("05"), 5100 gives 255 ("FF") and
			// 30 gives 1. Values under 20 send "00".
			duration = duration/20;

			sbStatus.Text = " Setting BIST Duration";
			
			string request = "GUI 9 " + duration.ToString("X2");
			SendBistRequestRstDur(request);
		}

		// Reset PHY connections after BIST pattern transmit and receive test
		private void ResetBistTest(int phyNum)
		{
			phyNum &= 0xFF;			// bound phyNum

			sbStatus.Text = " Restoring normal settings for ";
			sbStatus.Text += phyNum >= 0 ? "PHY " + phyNum.ToString() : "All PHYs";

			// Sends the masked PHY number as two hex digits, so PHY 10 becomes "GUI 8 0A".
			string request = "GUI 8 " + phyNum.ToString("X2");
			SendBistRequestRstDur(request);
		}

		private void timer30Sec_Tick(object sender, System.EventArgs e)
		{
			// The status panel shows the short time and its tooltip shows the long date.
			sbTime.Text = " " + System.DateTime.Now.ToShortTimeString() + " ";
			sbTime.ToolTipText = System.DateTime.Now.ToLongDateString();
		}

		private void EnableVariousControls(bool enable)
		{
			// Enable/Disable controls
			tabControl.Visible = enable;
			// Every top-level control except the toolbar follows the flag, so the toolbar stays
			// usable while logged off.
			foreach(Control curControl in Controls)
				if(curControl != toolBar)
					curControl.Enabled = enable;

			// Enable/Disable toolbar buttons
			foreach(ToolBarButton curButton in toolBar.Buttons)
			{
				// The user and exit buttons are never touched, so logon and exit stay available.
				// The options button is forced back on after the flag is applied.
				if(curButton != tbUser && curButton != tbExit)		// for switch it user will be disabled
				{
					curButton.Enabled = enable;
					if(curButton == tbOptions)
						curButton.Enabled = true;
				}
			}

			// Tweek these by hand....
			tbUser.ToolTipText = enable ? "Logoff" : "Logon";
			
			if(expanderOrSwitch == 0)
			{
				if(options.ViewStyle == SwitchViewStyle.Indicators)
				{
					expanderSwitchView.Visible = enable;
					indicators.Visible = false;
				}
				else
				{
					expanderSwitchView.Visible = enable;
					indicators.Visible = false;
				}
			}
			else
				expanderSwitchView.Visible = enable;
	
			mnuConfigure.Enabled = enable;
			mnuView.Enabled = enable;
			mnuBist.Enabled = enable;
			mnuFileLogon.Enabled = !enable;
			mnuFileLogoff.Enabled = enable;
			
			// In switch mode (0) the file save, load and EEPROM items are always hidden. For an
			// expander they follow the logon state.
			if(expanderOrSwitch == 0)
			{
				mnuSettingsSwitchView.Visible = enable;
				mnuFileSave.Visible = false;
				mnuFileLoad.Visible = false;
				mnuFileEEprom.Visible = false;
				mnuFileClrEEprom.Visible = false;
			}
			else
			{
				mnuFileSave.Visible = enable;
				mnuFileLoad.Visible = enable;
				mnuFileEEprom.Visible = enable;
				mnuFileClrEEprom.Visible = enable;
			}
	
			if(enable)
				Text = expanderOrSwitch == 0 ? "SAS Switch Manager" : "SAS Product Manager";
			else
				Text = "Welcome!";
		}

		private void ShowExpanderSwitchOn(bool isOn)
		{
			expanderSwitchOn = isOn;
			// Also sets logonFlag to 1, whatever the new state.
			logonFlag = 1;
			pbOnOff.Image = imagesOnOff.Images[expanderSwitchOn ? 1 : 0];

			// Going offline drops the PHY selection and empties the topology and the PHY LEDs
			// before the views are hidden.
			if(!expanderSwitchOn)
			{
				phySelected = -1;
				ClearTopology();
				ClearPhyLeds();
			}

			// Switch to the status tab to check out all nodes
			tabControl.SelectedTab = pageExpanderSwitchStatus;
			if(expanderOrSwitch == 0)
			{
				if(expanderSwitchOn)
					RefreshViewStyle();
				else
				{
					expanderSwitchView.Visible = false;
					indicators.Visible = false;
				}
			}
			else
				expanderSwitchView.Visible = expanderSwitchOn;

			tabControl.Enabled = expanderSwitchOn;
			tvPhyStatus.Visible = expanderSwitchOn;
			phyView.Visible = expanderSwitchOn;
			if(expanderSwitchOn)
				tabControl_SelectedIndexChanged(null, null);
			UpdateStatusBarStatus();

			// Clear com port buffer
			if(!expanderSwitchOn)
			{
				// Closing and reopening the port with a short pause in between clears its buffer
				// after going offline.
				comPort.Open = false;
				Thread.Sleep(100);
				Application.DoEvents();
				comPort.Open = true;
			}
			else
			{
				// The per-PHY options array is sized to the physical PHY count before the views
				// are configured and the topology is fetched.
				expanderSwitchPhyOptions = new int[expanderSwitchData.PhysicalPhyCount];
				ConfigurePhysicalPhyCount(expanderSwitchData.PhysicalPhyCount);
				ConfigureStatisticsPhysicalPhyCount(expanderSwitchData.PhysicalPhyCount);
				GetTopology();
			}
		}

		private void UpdateStatusBarStatus()
		{
			// The icon names are manifest resource names and must match the embedded files
			// exactly. The stream and the icon it replaces are disposed once the new icon is set.
			Icon oldIcon = sbStatus.Icon;
			using (System.IO.Stream stream = assembly.GetManifestResourceStream(expanderSwitchOn ? "SASProduct.Online.ico" : "SASProduct.Offline.ico"))
				sbStatus.Icon = new Icon(stream);
			if (oldIcon != null)
				oldIcon.Dispose();
			// The label names a switch or an expander from expanderOrSwitch.
			if(expanderOrSwitch == 0)
				sbStatus.Text = " Switch Status: " + (expanderSwitchOn ? "Online" : "Offline");
			else
				sbStatus.Text = " Expander Status: " + (expanderSwitchOn ? "Online" : "Offline");
		}

		
		private string SasAddressToString(uint sasAddressHi, uint sasAddressLo)
		{
			// Each half prints as eight hex digits separated by a space. For example, hi 1 and lo
			// 255 give "00000001 000000FF".
			return(sasAddressHi.ToString("X8") + " " + sasAddressLo.ToString("X8"));
		}

		private void ShowFatalErrorMessage(string msg)
		{
			MessageBox.Show(msg, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Every fatal error also logs the user off, which is why callers return right after
			// calling this.
			mnuFileLogoff_Click(null, null);
		}

		// no pewssword protection and return true all the time
		private bool CheckPassword()
		{
			return true;

		}

		private void UpdateSwitchParametersCallback()
		{
			// Writes the parameters, reads the status back, and then redraws both views so they
			// show what the product reports.
			SetExpanderSwitchParameters();
			GetExpanderSwitchStatus();
			expanderSwitchView.RefreshDisplaySwitch();
			indicators.RefreshDisplay();
		}

		private void RefreshViewStyle()
		{
			if(expanderSwitchOn)
			{
				// When online, only the view that matches the chosen view style is shown. When
				// offline, both views are hidden.
				expanderSwitchView.Visible = options.ViewStyle == SwitchViewStyle.Text;
				indicators.Visible = options.ViewStyle == SwitchViewStyle.Indicators;
			}
			else
			{
				expanderSwitchView.Visible = false;
				indicators.Visible = false;
			}
		}

		private void PlayWave(string filename, bool repeat, bool wait)
		{
			if(options.PlaySounds)
			{
				uint flags = SND_FILENAME;
				// A call without wait plays asynchronously. Repeat adds both loop and async, so a
				// looping sound never blocks, even when wait is true.
				flags |= wait ? 0 : SND_ASYNC;
				flags |= repeat ? SND_LOOP | SND_ASYNC : 0;

				PlaySound(filename.ToCharArray(), IntPtr.Zero, flags);
			}
		}

		private void StopWave()
		{
			// Passing a null sound name to the Win32 PlaySound call stops the sound that is
			// playing.
			if(options.PlaySounds)
				PlaySound(null, IntPtr.Zero, SND_FILENAME | SND_ASYNC);

		}

		private void frmMain_Resize(object sender, System.EventArgs e)
		{
			// A minimized window hides itself when the option is set, unless a restore is in
			// progress.
			if(WindowState == FormWindowState.Minimized)
			{
				if(options.HideWhenMinimized && !restoring)
					Hide();
			}
			else
				if(Width != 752)
					Width = 752;
		}

		private void lvPhyDisplay_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}	// lvPhyDisplay_SelectedIndexChanged
	}
}
