/*
 * Talks to the connected expander or switch over a text command protocol to read each PHY's status
 * and display rows, to write PHY parameters back, and to discover the attached topology. It also
 * keeps a '#'-separated event log file in step with the events list view. Each device exchange
 * opens comPort, clears cliEnabled, sends a command ending in a newline and waits up to 3000 ms
 * for a reply enclosed in '%' characters. That reply is trimmed and split on spaces, and the
 * finally blocks re-enable timerCLIDelay and refresh the status bar. GetTopology calls
 * GetPhyStatus for each PHY in turn, and SelectPhy and PhyView_DoubleClick chain status reads with
 * parameter writes.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System.Drawing.Printing;
using BriviNix.TransPort;

namespace ExpanderSASSwitch
{
	public partial class frmMain : System.Windows.Forms.Form
	{
        /// <summary>
        /// Fills lvPhyDisplay with one row per physical PHY by sending "GUI 14" with the PHY index
        /// as two uppercase hex digits, e.g. PHY 10 sends "GUI 14 0A". Does nothing while
        /// expanderSwitchOn is false.
        /// </summary>
        private void GetPhyDisplay()
		{
			if(!expanderSwitchOn)
				return;
			lvPhyDisplay.Items.Clear();

			for(int phyCnt = 0; phyCnt < expanderSwitchData.PhysicalPhyCount; phyCnt++)
			{
				this.Cursor = Cursors.WaitCursor; 
				sbStatus.Text = " Getting PHY " + phyCnt.ToString() + " Display";				
				try
				{
					string response = string.Empty;
					comPort.Open = true;
					string request = "GUI 14 " + phyCnt.ToString("X2");
					// cliEnabled is cleared before each exchange, and the finally block below
					// re-enables timerCLIDelay for every PHY.
					cliEnabled = false;
					// 3 second timeout for now
					if(comPort.SendAndWait(3000, request + "\n", "%[^%]*%" ) >= 0)
					{
						response = comPort.WaitForLastMatch.Value;
						if(response != string.Empty)
						{

							Regex r = new Regex( "[^ ]+" );
							// The '%' delimiters are stripped and the rest is split on runs of
							// non-space characters. Token 1 is the PHY number in hex, and tokens 2
							// to 9 become the subitem columns.
							MatchCollection mc = r.Matches( response.Trim('%') );

							if(mc.Count > 1)
							{
								ListViewItem lvi = lvPhyDisplay.Items.Add(Convert.ToInt32(mc[1].Value, 16).ToString());
								lvi.ListView.FullRowSelect = true;
								// Even-numbered PHYs are shown in blue, e.g. token "0C" converts
								// to 12 and is coloured, while "0D" (13) is not.
								if(Convert.ToInt32(mc[1].Value, 16) % 2 == 0)
									lvi.ForeColor = Color.Blue;
								lvi.SubItems.Add(mc[2].Value);
								lvi.SubItems.Add(mc[3].Value);
								lvi.SubItems.Add(mc[4].Value);
								lvi.SubItems.Add(mc[5].Value);
								lvi.SubItems.Add(mc[6].Value);
								lvi.SubItems.Add(mc[7].Value);
								lvi.SubItems.Add(mc[8].Value);
								lvi.SubItems.Add(mc[9].Value);
							}
						}
					}
				}
				finally
				{
					// Runs whether or not the exchange succeeded, so the cursor and status bar are
					// restored after each PHY, and DoEvents lets the window repaint between PHYs.
					timerCLIDelay.Enabled = true;
					UpdateStatusBarStatus();
					this.Cursor = Cursors.Default;
					Application.DoEvents();
				}
			}
		}

		/// <summary>
		/// Reads one PHY's status with "GUI 3 &lt;hex PHY&gt;", loads it into phyView.PhyData and
		/// sets that PHY's LED image. On success it returns phyView.PhyData itself, the same object
		/// the view shows. It returns null when the device is off, when phyNum is -1, or when any
		/// exception occurs.
		/// </summary>
		PhyData GetPhyStatus(int phyNum)
		{
			if(!expanderSwitchOn)
				return null;

			PhyData phyData = null;

			// -1 means no PHY: the view's identifier is marked -1 and nothing is sent to the
			// device.
			if(phyNum == -1)
			{
				phyView.PhyData.PhyIdentifier = -1;
				return phyData;
			}

			phyView.Cursor = Cursors.WaitCursor;
			sbStatus.Text = " Getting PHY " + phyNum.ToString() + " Status";
			try
			{
				string response = string.Empty;
				comPort.Open = true;
				string request = "GUI 3 " + phyNum.ToString("X2");
				cliEnabled = false;
				// 3 second timeout for now
				if(comPort.SendAndWait(3000, request + "\n", "%[^%]*%" ) >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					if(response != string.Empty)
					{

						Regex r = new Regex( "[^ ]+" );
						MatchCollection mc = r.Matches( response.Trim('%') );

						if(mc.Count > 1)
						{
							// A value of 1 selects expander parsing; any other value falls through
							// to switch parsing.
							if(expanderOrSwitch == 1)
							{
								// got the PAY
										phyView.PhyData.UpdateFromMatchCollectionExpander(mc);
										// A flag of 1 means stored options are pending for this
										// PHY: they are copied onto PhyData and written out
										// through SetPhyParameters, which clears the flag.
										// Otherwise the device's reported values are copied into
										// optionsexp.
										if(expanderSwitchPhyOptions[phyNum] == 1)
										{
											// copy from options
											phyView.PhyData.Configuration1RegisterData.Configuration1RegisterValue = Convert.ToUInt32(optionsexp.GetConfig1Reg(phyNum), 16);
											if(optionsexp.GetRxInvert(phyNum) == 1)
												phyView.PhyData.PhyRxInvert = true;
											else
												phyView.PhyData.PhyRxInvert = false;
											if((CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01) ||
												(CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC) || 
												(CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154))
											{
												// For these three families, the slew state comes
												// from token 7 of the reply.
												if(phyView.PhyData.MatchStringToSlew(mc[7].Value) == SlewLevel.Slew_ON)
													optionsexp.SlewEnabled = 1;
												else
													optionsexp.SlewEnabled = 0;
											}
											if(optionsexp.GetTxInvert(phyNum) == 1)
												phyView.PhyData.PhyTxInvert = true;
											else
												phyView.PhyData.PhyTxInvert = false;
											// A subtractive option of 1 maps to routing attribute
											// string "1"; anything else maps to "2".
											if(optionsexp.GetSubtractive(phyNum) == 1)
												phyView.PhyData.RoutingAttribute = phyView.PhyData.MatchStringToRoutingAttribute("1");
											else
												phyView.PhyData.RoutingAttribute = phyView.PhyData.MatchStringToRoutingAttribute("2");
											if((CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01) ||
												(CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC))
											{
												phyView.PhyData.SasDriveLevel1_7153_01 = optionsexp.GetSasDriveLevel1(phyNum);
												phyView.PhyData.SasDriveLevel2_7153_01 = optionsexp.GetSasDriveLevel2(phyNum);
												phyView.PhyData.SataDriveLevel1_7153_01 = optionsexp.GetSataDriveLevel1(phyNum);
												phyView.PhyData.SataDriveLevel2_7153_01 = optionsexp.GetSataDriveLevel2(phyNum);
											}

											// SetPhyParameters runs its own exchange and finally
											// block before this method's finally block runs.
											SetPhyParameters();				
										}
										else
										{
											// Expander reply token positions: 22 is the Config1
											// register, 21 is subtractive, 27 and 28 are Rx and Tx
											// invert, and 29 to 32 are drive levels. All of these
											// except 22 are parsed as hex.
											optionsexp.SetConfig1Reg(phyNum, mc[22].Value);
											optionsexp.SetSubtractive(phyNum, Convert.ToUInt32(mc[21].Value, 16));
											optionsexp.SetRxInvert(phyNum, Convert.ToUInt32(mc[27].Value, 16));
											optionsexp.SetTxInvert(phyNum, Convert.ToUInt32(mc[28].Value, 16));
											if((CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01) ||
												(CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC))
											{
												optionsexp.SetSasDriveLevel1(phyNum, Convert.ToInt32(mc[29].Value, 16));
												optionsexp.SetSasDriveLevel2(phyNum, Convert.ToInt32(mc[30].Value, 16));
												optionsexp.SetSataDriveLevel1(phyNum, Convert.ToInt32(mc[31].Value, 16));
												optionsexp.SetSataDriveLevel2(phyNum, Convert.ToInt32(mc[32].Value, 16));
											}
											if((CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01) ||
												(CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC) || 
												(CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154))
											{
												// Slew counts as enabled when token 7 maps to either
												// of the two slew-on link rates.
												if((phyView.PhyData.MatchStringToLinkRate(mc[7].Value) == LinkRate.Rate_1_5GBPS_SLEWON) || 
													(phyView.PhyData.MatchStringToLinkRate(mc[7].Value) == LinkRate.Rate_3_0GBPS_SLEWON))
													optionsexp.SlewEnabled = 1;
												else
													optionsexp.SlewEnabled = 0;
											}

										}
										phyView.RefreshDisplay();
										phyData = phyView.PhyData;
							}
							else
							{
								// got the PAY
								phyView.PhyData.UpdateFromMatchCollectionSwitch(mc);
								phyView.RefreshDisplay();
								phyData = phyView.PhyData;
							}
							// set LED
							PictureBox pb = pbPhys[phyNum];
							int ledVal = ledAllOff;
							if(phyView.PhyData.AttachedDeviceType != AttachedDeviceType.NoDeviceAttached)
							{
								ledVal = ledGreenOn;
								if(phyView.PhyData.NegotiatedPhysicalLinkRate == LinkRate.Rate_3_0GBPS)
									ledVal |= ledYellowOn;
								if(phyView.PhyData.DisparityErrorCount > 0 ||
									phyView.PhyData.LossOfDwordSyncCount > 0 ||
									phyView.PhyData.InvalidDwordCount > 0 ||
									phyView.PhyData.PhyResetProblemCount > 0)
									ledVal |= ledRedOn;
							}
							pb.Image = imagesLED.Images[ledVal];

						}
					}
				}
			}
			catch
			{
				// Any exception in communication or parsing is swallowed and reported as null,
				// which ends GetTopology's scan.
				phyData = null;
			}
			finally
			{
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				phyView.Cursor = Cursors.Default;
				Application.DoEvents();
			}
			return phyData;
		}
		
		/// <summary>
		/// Writes phyView.PhyData to the device. Each request string from the switch or expander
		/// builder is put with a trailing space and a 100 ms pause, then a newline is sent and the
		/// '%' reply is awaited. A single token "0" means success; any other single token, or a
		/// reply with several tokens, calls ShowFatalErrorMessage. A timeout logs off through
		/// mnuFileLogoff_Click.
		/// </summary>
		void SetPhyParameters()
		{
			if(!expanderSwitchOn)
				return;

			phyView.Cursor = Cursors.WaitCursor;
			sbStatus.Text = " Setting PHY Mapping";
			Application.DoEvents();
			try
			{
				comPort.Open = true;
				cliEnabled = false;
				string response = string.Empty;
				// 0 selects the switch here, whereas GetPhyStatus tests for 1 to select the
				// expander.
				if(expanderOrSwitch == 0)
				{
					foreach(string request in phyView.PhyData.BuildRequestParametersSwitch())
					{
						comPort.Put(request + " ");
						Application.DoEvents();
						Thread.Sleep(100);
					}
				}
				else
				{
					foreach(string request in phyView.PhyData.BuildRequestParametersExpander())
					{
						comPort.Put(request + " ");
						Application.DoEvents();
						Thread.Sleep(100);
					}
				}


				// response is still empty at this point, so only the newline goes out, ending the
				// pieces already put.
				if(comPort.SendAndWait(3000, response + "\n", "%[^%]*%" ) >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					if(response != string.Empty)
					{

						Regex r = new Regex( "[^ ]+" );
						MatchCollection mc = r.Matches( response.Trim('%') );
						// Clears the pending-options flag for the PHY just written once a reply
						// arrives, whether or not the reply reports success.
						expanderSwitchPhyOptions[phyView.PhyData.PhyIdentifier] = 0;
						if(mc.Count == 1)
						{
							if(mc[0].Value != "0")
								ShowFatalErrorMessage("Function response error: " + mc[0].Value);
						}
						else
							ShowFatalErrorMessage(@"Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);

			}
			finally
			{
				Application.DoEvents();
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				phyView.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Works like SetPhyParameters, except that for expanders the advanced request strings are
		/// joined into one StringBuilder line and sent at once with the newline. For the switch the
		/// pieces are put one by one and the builder stays empty, so only the newline follows.
		/// Unlike SetPhyParameters, it leaves expanderSwitchPhyOptions unchanged.
		/// </summary>
		void SetPhyAdvancedParameters()
		{
			if(!expanderSwitchOn)
				return;

			phyView.Cursor = Cursors.WaitCursor;
			sbStatus.Text = " Setting PHY " + phySelected.ToString() + " Parameters";
			Application.DoEvents();
			try
			{
				comPort.Open = true;
				cliEnabled = false;
				string response = string.Empty;
				StringBuilder strb = new StringBuilder();
				if(expanderOrSwitch == 0)
				{
					foreach(string request in phyView.PhyData.BuildRequestParametersSwitch())
					{
						comPort.Put(request + " ");
						Application.DoEvents();
						Thread.Sleep(100);
					}
				}
				else
				{
					foreach(string request in phyView.PhyData.BuildRequestAdvancedParametersExpander())
					{
						strb.Append(request + " ");
						strb.Append(" ");
					}
				}

				if(comPort.SendAndWait(3000, strb.ToString() + "\n", "%[^%]*%" ) >= 0)
				{
					response = comPort.WaitForLastMatch.Value;
					if(response != string.Empty)
					{

						Regex r = new Regex( "[^ ]+" );
						MatchCollection mc = r.Matches( response.Trim('%') );

						if(mc.Count == 1)
						{
							if(mc[0].Value != "0")
								ShowFatalErrorMessage("Function response error: " + mc[0].Value);
						}
						else
							ShowFatalErrorMessage(@"Invalid response parameters");
					}
				}
				else
					mnuFileLogoff_Click(null, null);

			}
			finally
			{
				Application.DoEvents();
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				phyView.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Makes phy the current selection: reads its status, draws a border round its LED picture
		/// box only, and shows the status tab with the matching tree node. If the node selection
		/// changes, tvPhyStatus_AfterSelect fires and calls SelectPhy again with the same index.
		/// </summary>
		void SelectPhy(int phy)
		{
			phySelected = phy;
			GetPhyStatus(phy);
			for(int pbCnt = 0; pbCnt < pbPhys.Length; pbCnt++)
				pbPhys[pbCnt].BorderStyle = (pbCnt == phy)? BorderStyle.FixedSingle: BorderStyle.None;

			tabControl.SelectedTab = pagePhyStatus;
			// Relies on tvPhyStatus nodes being ordered by PHY number.
			tvPhyStatus.SelectedNode = tvPhyStatus.Nodes[phy];
			tvPhyStatus.Focus();
		}

		/// <summary>
		/// Edits the double-clicked row. If the edit is accepted, it writes the parameters, adds
		/// the advanced ones for two families, and re-reads the PHY through SelectPhy.
		/// </summary>
		private void PhyView_DoubleClick(object sender, System.EventArgs e)
		{
			if(phySelected == -1)
			{
				MessageBox.Show(this, "PHY not selected", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			if(phyView.SelectedIndices.Count > 0 && allowSetPhyParameters)
			{
				// The flag blocks re-entry while the writes run, since DoEvents inside them can
				// deliver further clicks; GetTopology also clears it during discovery.
				allowSetPhyParameters = false;
				if(phyView.EditItem(phyView.SelectedIndices[0]))
				{
					SetPhyParameters();
					if((CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01) ||
						(CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC))
						SetPhyAdvancedParameters();
					SelectPhy(phyView.PhyData.PhyIdentifier);
				}
				allowSetPhyParameters = true;
			}
		}

		private void tvPhyStatus_AfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
		{
			if(expanderSwitchOn)
				SelectPhy(e.Node.Index);
		}

		private void ctxmnuPhyRefresh_Click(object sender, System.EventArgs e)
		{
			mnuViewRefresh_Click(null, null);
		}

		/// <summary>
		/// Rebuilds lvEvents from the log file. Each line is split on '#', and only lines giving
		/// exactly three non-empty fields are kept. For example, "t#PHY 3#Ready, Link Enabled"
		/// gives three columns, while a line with an empty field gives fewer matches and is
		/// skipped.
		/// </summary>
		void InitializeEventLog()
		{
			lvEvents.BeginUpdate();
			try
			{
				lvEvents.Items.Clear();

				if(File.Exists(options.EventLog))
				{
				
					StreamReader sr = new StreamReader(options.EventLog);
					try
					{
						string line = sr.ReadLine();
						while(line != null)
						{
							Regex r = new Regex( "[^#]+" );
							MatchCollection mc = r.Matches( line );
							if(mc.Count == 3)
							{
								ListViewItem lvi = lvEvents.Items.Add(mc[0].Value);
								lvi.SubItems.Add(mc[1].Value);
								lvi.SubItems.Add(mc[2].Value);
							}
							line = sr.ReadLine();
						}
					}
					finally
					{
						sr.Close();
					}
				}
			}
			finally
			{
				lvEvents.EndUpdate();
			}
		}

		/// <summary>
		/// Rewrites the log file from the list view by deleting it and then appending every row,
		/// opening the file once per row.
		/// </summary>
		void UpdateLogFile()
		{
			if(File.Exists(options.EventLog))
				File.Delete(options.EventLog);
			foreach(ListViewItem lvi in lvEvents.Items)
				SendToLogFile(lvi);
		}

		/// <summary>
		/// Empties the list view and deletes the log file, so a later InitializeEventLog finds
		/// nothing to load.
		/// </summary>
		void ClearEventLog()
		{
			lvEvents.BeginUpdate();
			lvEvents.Items.Clear();
			lvEvents.EndUpdate();
			if(File.Exists(options.EventLog))
				File.Delete(options.EventLog);
		}

		/// <summary>
		/// Appends one row as three '#'-joined fields. Text that itself contains '#' splits into
		/// extra matches and is dropped by InitializeEventLog on reload.
		/// </summary>
		void SendToLogFile(ListViewItem item)
		{
			StreamWriter sw = File.AppendText(options.EventLog);
			try
			{
				sw.WriteLine("{0}#{1}#{2}", item.SubItems[0].Text, item.SubItems[1].Text, item.SubItems[2].Text);
			}
			finally
			{
				sw.Close();
			}
		}


		/// <summary>
		/// Each Log method adds a row with the current local time, a source and a description,
		/// appends it to the file and scrolls to it.
		/// </summary>
		void LogLogonEvent(bool logon, string user)
		{
			ListViewItem lvi = lvEvents.Items.Add(DateTime.Now.ToString());
			lvi.SubItems.Add(logon? "Logon": "Logoff");
			lvi.SubItems.Add(user);
			SendToLogFile(lvi);
			EnsureLastEventIsVisible();
		}

		void LogSwitchEvent(int statusCode)
		{
			ListViewItem lvi = lvEvents.Items.Add(DateTime.Now.ToString());
			lvi.SubItems.Add("Switch");
			switch(statusCode)
			{
				case(SWITCH_STATUS_EVENT_REBOOT):
				{
					lvi.SubItems.Add("Expander Reboot");
					break;
				}
				case(SWITCH_STATUS_EVENT_WARNING_TEMP):
				{
					lvi.SubItems.Add("Warning Temperature Threshold Reached");
					break;
				}
				case(SWITCH_STATUS_EVENT_FAILURE_TEMP):
				{
					lvi.SubItems.Add("Failure Temperature Threshold Reached");
					break;
				}
				default:
				{
					// Unknown codes are still logged, with their numeric value.
					lvi.SubItems.Add(@": Unknown status code: " + statusCode.ToString());
					break;
				}
			}
			SendToLogFile(lvi);
			EnsureLastEventIsVisible();
		}

		void LogPhyEvent(int phyNum, int statusCode)
		{
			ListViewItem lvi = lvEvents.Items.Add(DateTime.Now.ToString());
			lvi.SubItems.Add("PHY " + phyNum.ToString());
			string descr;
			switch(statusCode)
			{
				// PHY status codes 1 to 4 map to ready and link states; every other code is logged
				// as "Unknown Status".
				case(1):
				{
					descr = "Ready, Link Not Enabled";
					break;
				}
				case(2):
				{
					descr = "Not Ready, Link Not Enabled";
					break;
				}
				case(3):
				{
					descr = "Ready, Link Enabled";
					break;
				}
				case(4):
				{
					descr = "Not Ready, Link Enabled";
					break;
				}
				default:
				{
					descr = @"Unknown Status";
					break;
				}
			}

			lvi.SubItems.Add(descr);
			SendToLogFile(lvi);
			EnsureLastEventIsVisible();
		}

		/// <summary>
		/// Scrolls only while the device is on; the row is still added and written to the file when
		/// it is off.
		/// </summary>
		void EnsureLastEventIsVisible()
		{
			if(expanderSwitchOn)
			{
				int vis = lvEvents.Items.Count;
				if(vis > 0)
				{
					lvEvents.EnsureVisible(vis - 1);
				}
			}
		}

		private void ctxmnuEventsClear_Click(object sender, System.EventArgs e)
		{
			mnuLogClear_Click(null, null);
		}

		private void ctxmnuEventsPrint_Click(object sender, System.EventArgs e)
		{
			mnuLogPrint_Click(null, null);
		}

		/// <summary>
		/// Resetting both counters before each print job makes a second print start again at the
		/// first entry and page 1.
		/// </summary>
		void ErrorLogBeginPrintEventHandler(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			currentPrintEntry = 0;
			currentPrintPage = 0;
		}

		/// <summary>
		/// Prints one page: the title on page 1 only, a bold header with underlines, then as many
		/// entries as fit, then a footer with the page number and current time. The column x
		/// offsets 0, 240 and 355 line up with the header underline spans.
		/// </summary>
		void ErrorLogPrintPageEventHandler(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{	
			currentPrintPage++;
			Font bodySimple = new Font("Arial", 12, FontStyle.Regular);
			Font bodyBold = new Font("Arial", 12, FontStyle.Bold);
			Font titleFont = new Font("Arial", 18, FontStyle.Bold | FontStyle.Italic);
			Font footerFont = new Font("Arial", 14, FontStyle.Italic);
			Brush brush = Brushes.Black;
			// Rows are spaced at the font height plus 2. horizLines is how many rows fit the
			// margin box, e.g. a height of 900 with a line height of 20 gives 45, so rows are
			// drawn while offset is below 44.
			float lineHeight = bodySimple.GetHeight(e.Graphics) + 2F;
			float horizLines = e.MarginBounds.Height / lineHeight;
			float top = e.MarginBounds.Top;
			float bottom = e.MarginBounds.Bottom;
			float left = e.MarginBounds.Left;
			float right = e.MarginBounds.Right;
			int offset = 0;

			if(currentPrintPage == 1)
			{
				e.Graphics.DrawString("Selrovo SAS Switch Manager Event Log", titleFont,
					brush, left, top - lineHeight);
				// On the first page, the title pushes the header down two rows.
				offset = 2;
			}

			e.Graphics.DrawString("Timestamp", bodyBold,
				brush, left, top + offset * lineHeight);

			e.Graphics.DrawString("Source", bodyBold,
				brush, left + 240, top + offset * lineHeight);

			e.Graphics.DrawString("Description", bodyBold,
				brush, left + 355, top + offset * lineHeight);
			offset ++;

			float lineBot = top + offset * lineHeight;
			Pen p = new Pen(brush, 3);
			e.Graphics.DrawLine(p, left, lineBot, left + 180, lineBot);
			e.Graphics.DrawLine(p, left + 240, lineBot, left + 315, lineBot);
			e.Graphics.DrawLine(p, left + 355, lineBot, left + 510, lineBot);
			offset ++;

			while(offset < horizLines - 1 && currentPrintEntry < lvEvents.Items.Count)
			{
				e.Graphics.DrawString(lvEvents.Items[currentPrintEntry].SubItems[0].Text, bodySimple,
					brush, left, top + offset * lineHeight);

				e.Graphics.DrawString(lvEvents.Items[currentPrintEntry].SubItems[1].Text, bodySimple,
					brush, left + 240, top + offset * lineHeight);

				e.Graphics.DrawString(lvEvents.Items[currentPrintEntry].SubItems[2].Text, bodySimple,
					brush, left + 355, top + offset * lineHeight);

				offset ++;
				currentPrintEntry ++;
			}
			e.Graphics.DrawString("Page " + currentPrintPage.ToString(), footerFont,
				brush, left - 20, bottom + 20);
			e.Graphics.DrawString(DateTime.Now.ToString(), footerFont,
				brush, right - 150, bottom + 20);

			// Another page is requested only while unprinted entries remain. The fonts and pen
			// created above are disposed with the page.
			e.HasMorePages = currentPrintEntry < lvEvents.Items.Count;
			bodySimple.Dispose();
			bodyBold.Dispose();
			titleFont.Dispose();
			footerFont.Dispose();
			p.Dispose();

		}

		/// <summary>
		/// Discovers attached devices by reading each PHY's status in order, then builds the
		/// topology tree under a root node for the switch or expander. Empty PHYs go to
		/// lbAvailablePhys, and end devices are classed as SATA, initiator, target or unknown. Edge
		/// and fanout expanders are added under their own types. The editing flags stay cleared for
		/// the whole scan.
		/// </summary>
		private void GetTopology()
		{
			if(!expanderSwitchOn)
				return;

			refreshTopology = false;
			allowSetSwitchParameters = false;
			allowSetPhyParameters = false;
			this.Cursor = Cursors.WaitCursor;
			frmDiscovering frmDis = new frmDiscovering();
			frmDis.Show();

			ClearTopology();
			tvTopology.BeginUpdate();
			lbAvailablePhys.BeginUpdate();
			// Held true across the whole scan and cleared once the tree is built.
			keepCliTimerRunning = true;
			ClearPhyLeds();
			Device devSw = new Device(-1, expanderSwitchData.SasAddressString, string.Empty, TopologyDeviceType.SasSwitch);

			int phyNum;
			for(phyNum = 0; phyNum < expanderSwitchData.PhysicalPhyCount; phyNum++)
			{
				try
				{
					Thread.Sleep(100);
					Application.DoEvents();
					// A null result stops the scan, leaving any later PHYs out of the tree and the
					// list. Exceptions thrown while adding devices are swallowed, and the loop
					// moves on to the next PHY.
					PhyData phyData = GetPhyStatus(phyNum);
					if(phyData == null)
					{
						// error reading phy info
						break;
					}
					if(phyData.AttachedDeviceType == AttachedDeviceType.NoDeviceAttached)
						lbAvailablePhys.Items.Add(new GListBoxItem(@"PHY: " + phyData.PhyIdentifierString, 0, phyData.PhyIdentifier));
					else if (phyData.AttachedDeviceType == AttachedDeviceType.EndDevice)
					{
						if(phyData.AttachedSata)
							devSw.AddDevice(phyData.PhyIdentifier, phyData.AttachedSasAddressString, phyData.NegotiatedPhysicalLinkRateString, TopologyDeviceType.SataDrive);
						else if(phyData.SspInitiatorPort)
							devSw.AddDevice(phyData.PhyIdentifier, phyData.AttachedSasAddressString, phyData.NegotiatedPhysicalLinkRateString, TopologyDeviceType.SasHba);
						else if(phyData.SspTargetPort)
							devSw.AddDevice(phyData.PhyIdentifier, phyData.AttachedSasAddressString, phyData.NegotiatedPhysicalLinkRateString, TopologyDeviceType.SasDrive);
						else
							devSw.AddDevice(phyData.PhyIdentifier, phyData.AttachedSasAddressString, phyData.NegotiatedPhysicalLinkRateString, TopologyDeviceType.UnknownDevice);
					}
					else if ((phyData.AttachedDeviceType == AttachedDeviceType.EdgeExpanderDevice) || (phyData.AttachedDeviceType == AttachedDeviceType.FanoutExpanderDevice))
					{
						devSw.AddDevice(phyData.PhyIdentifier, phyData.AttachedSasAddressString, phyData.NegotiatedPhysicalLinkRateString, (phyData.AttachedDeviceType == AttachedDeviceType.EdgeExpanderDevice)? TopologyDeviceType.EdgeExpander : TopologyDeviceType.FanoutExpander);
						Thread.Sleep(100);
						Application.DoEvents();
					}
				}
				catch
				{}
			}

			TreeNode rootNode;
			if(expanderOrSwitch == 0) 
				rootNode = tvTopology.Nodes.Add(@"Selrovo SAS Switch - " + expanderSwitchData.SasAddressString);
			else
				rootNode = tvTopology.Nodes.Add(@"Selrovo SAS Expander - " + expanderSwitchData.SasAddressString);
	
			rootNode.ImageIndex = ndxSasSwitch;
			rootNode.SelectedImageIndex = rootNode.ImageIndex;
	
			for(int count = 0; count < devSw.DeviceCount; count++)
			{
				Device device = devSw.GetDevice(count);
				// A device reached through more than one PHY gets the plural label "PHYs " before
				// its ParentPhyString.
				TreeNode node = rootNode.Nodes.Add(@"PHY" + ((device.ParentPhys.Count > 1)? "s ": " ") + device.ParentPhyString);
				node.Tag = device;
				switch(device.DeviceType)
				{
					case(TopologyDeviceType.SataDrive):
					{
						node.ImageIndex = ndxDrive;
						node.Text += @": SATA Device - " + device.SasAddressString + @" - " + device.NegotiatedPhysicalLinkRateString;
						break;
					}

					case(TopologyDeviceType.SasHba):
					{
						node.ImageIndex = ndxHba;
						node.Text += @": SAS Initiator - " + device.SasAddressString + @" - " + device.NegotiatedPhysicalLinkRateString;
						break;
					}
					case(TopologyDeviceType.SasDrive):
					{
						node.ImageIndex = ndxDrive;
						node.Text += @": SAS Target - " + device.SasAddressString + @" - " + device.NegotiatedPhysicalLinkRateString;
						break;
					}
					case(TopologyDeviceType.EdgeExpander):
					{
						node.ImageIndex = ndxExpander;
						node.Text += @": Edge Expander - " + device.SasAddressString + @" - " + device.NegotiatedPhysicalLinkRateString;
						break;
					}
					case(TopologyDeviceType.FanoutExpander):
					{
						node.ImageIndex = ndxExpander;
						node.Text += @": Fanout Expander - " + device.SasAddressString + @" - " + device.NegotiatedPhysicalLinkRateString;
						break;
					}
					default:
					{
						node.ImageIndex = ndxNoDevice;
						node.Text += @": Unknown End Device";
						break;
					}
				}
				
				// The selected image matches the node image so the icon does not change when the
				// node is selected.
				node.SelectedImageIndex = node.ImageIndex;
			}

			rootNode.ExpandAll();
			tvTopology.EndUpdate();
			lbAvailablePhys.EndUpdate();
			frmDis.Dispose();
			keepCliTimerRunning = false;
			this.Cursor = Cursors.Default;
			allowSetPhyParameters = true;
			allowSetSwitchParameters = true;
		}
	}
}
