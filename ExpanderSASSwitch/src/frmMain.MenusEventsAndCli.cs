/*
 * Handles the main window's menu, toolbar, tray-icon and tab events, and splits the serial port
 * stream into device event frames and command-line text. Incoming bytes go to comPort_DataAvail,
 * which passes '%'-delimited frames to ProcessEvent and all other bytes to ProcessCLIString.
 * ProcessEvent logs each event and posts window messages; WndProc queues PHY numbers in phyEvents
 * and starts timerEventDecoupling, which refreshes one queued PHY per tick. Terminal text is
 * gathered in sbCLI and appended to txtCLI in batches. The keepCliTimerRunning flag stops
 * timerCLIDelay from turning cliEnabled on, and cliEnabled gates both received data and typed
 * keys.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BriviNix.TransPort;

/************************************************************************************
   The ExpanderSwitch.frmMain class is the main window for the Expander Switch Manager application
 ************************************************************************************/

namespace ExpanderSASSwitch
{
	public partial class frmMain : Form
	{
        private void mnuConfigurePhys_Click(object sender, EventArgs e)
        {
            // The dialog is built with the current expander family and firmware version, and
            // PhyCount limits the PHYs it offers.
            using (frmPhyConfig dialog = new frmPhyConfig(CurrentExpander.ExpanderFamily, this._fwVersion))
            {
                dialog.Text = "PHY(s) Configuration";

                dialog.PhyCount = this.expanderSwitchData.PhysicalPhyCount;

                // set up the initial values for the configuration dialog
                dialog.IsEnabled = true;
                // These are fixed starting values, not values read from any PHY; the loop below
                // writes back whatever the dialog returns for each selected PHY.
                dialog.ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS;
                dialog.ProgrammedMaximumPhysicalLinkRate = LinkRate.Rate_3_0GBPS;
                dialog.PartialPathwayTimeout = 7;
                dialog.RoutingAttribute = RoutingAttribute.Direct;
                dialog.Configuration1Register = 0x0000;
                dialog.ResetAllErrorCounters = false;
                dialog.PhyRxInvert = false;
                dialog.PhyTxInvert = false;
                // Only the 715X_01 and 7154RevC families get drive-level fields, each through its
                // own set of dialog properties; other families leave them unset.
                if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01)
                {
                    dialog.SasDriveLevel1 = 0x0000;
                    dialog.SasDriveLevel2 = 0x0000;
                    dialog.SataDriveLevel1 = 0x0000;
                    dialog.SataDriveLevel2 = 0x0000;
                }
                else if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC)
                {
                    dialog.SasDriveLevel17154REVC = 0x0000;
                    dialog.SasDriveLevel27154REVC = 0x0000;
                    dialog.SataDriveLevel17154REVC = 0x0000;
                    dialog.SataDriveLevel27154REVC = 0x0000;

                }

                if (dialog.ShowDialog() == DialogResult.OK)
                {
					try
					{
						// While this flag is true, timerCLIDelay_Tick will not set cliEnabled, so
						// the CLI stays in whatever state it had until the finally block clears
						// the flag.
						this.keepCliTimerRunning = true;
						// Each PHY chosen in the dialog is handled in turn; an exception from any
						// step ends the loop, and the finally block still restores the cursor and
						// the flag.
						foreach (int phyNum in dialog.Phys)
						{
							// The 200 ms pause followed by DoEvents lets the window repaint and
							// show the wait cursor between PHYs while the loop runs on the UI
							// thread.
							this.Cursor = Cursors.WaitCursor;
							System.Threading.Thread.Sleep(200);
							Application.DoEvents();
							
							// must set the phyView.PhyData class so as to not actually change the Phy's configuration.
							// because setting the PHY avail and connectors based on a middle byte PHY is not legal, other instances of PHYs
							// may not have the same PHY avail.  This requires a read-modify-write of bytes for EACH PHY in the select list.
							SelectPhy(phyNum);
							phyView.PhyData.PhyEnabled = dialog.IsEnabled;
							phyView.PhyData.ProgrammedMaximumPhysicalLinkRate = dialog.ProgrammedMaximumPhysicalLinkRate;
							phyView.PhyData.PartialPathwayTimeout = dialog.PartialPathwayTimeout;
							phyView.PhyData.Zones = dialog.Zones;
							phyView.PhyData.RoutingAttribute = dialog.RoutingAttribute;
							phyView.PhyData.Configuration1RegisterData.Configuration1RegisterValue = dialog.Configuration1Register;
							phyView.PhyData.ResetAllErrorCounters = dialog.ResetAllErrorCounters;
							phyView.PhyData.PhyRxInvert = dialog.PhyRxInvert;
							phyView.PhyData.PhyTxInvert = dialog.PhyTxInvert;
							if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01)
							{
								phyView.PhyData.SasDriveLevel1_7153_01	= dialog.SasDriveLevel1;
								phyView.PhyData.SasDriveLevel2_7153_01	= dialog.SasDriveLevel2;
								phyView.PhyData.SataDriveLevel1_7153_01 = dialog.SataDriveLevel1;
								phyView.PhyData.SataDriveLevel2_7153_01 = dialog.SataDriveLevel2;
								// Slew is set from the checkbox before the minimum link rate is
								// picked below, because that choice reads phyView.PhyData.Slew.
								if (dialog.IsSlew)
									phyView.PhyData.Slew = SlewLevel.Slew_ON;
								else
									phyView.PhyData.Slew = SlewLevel.Slew_OFF;
							}
							else if(CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC)
							{
								// For 7154RevC the dialog's RevC-specific drive levels are stored
								// into the same _7153_01 fields that the 715X_01 branch uses.
								phyView.PhyData.SasDriveLevel1_7153_01	= dialog.SasDriveLevel17154REVC;
								phyView.PhyData.SasDriveLevel2_7153_01	= dialog.SasDriveLevel27154REVC;
								phyView.PhyData.SataDriveLevel1_7153_01 = dialog.SataDriveLevel17154REVC;
								phyView.PhyData.SataDriveLevel2_7153_01 = dialog.SataDriveLevel27154REVC;
								
								if (dialog.IsSlew)
									phyView.PhyData.Slew = SlewLevel.Slew_ON;
								else
									phyView.PhyData.Slew = SlewLevel.Slew_OFF;
							}
							else if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154)
							{
								// For Family7154 only the slew setting is copied; the drive-level
								// fields keep the values read by SelectPhy.
								if (dialog.IsSlew)
									phyView.PhyData.Slew = SlewLevel.Slew_ON;
								else
									phyView.PhyData.Slew = SlewLevel.Slew_OFF;
							}

							// The minimum rate becomes the SLEWON variant when slew is on: a
							// dialog value of Rate_3_0GBPS with Slew_ON stores
							// Rate_3_0GBPS_SLEWON. Any other dialog value leaves the minimum rate
							// as SelectPhy read it.
							if( dialog.ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_1_5GBPS )
							{
								if (phyView.PhyData.Slew == SlewLevel.Slew_ON)
									phyView.PhyData.ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS_SLEWON;
								else
									phyView.PhyData.ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS;
							}
							else if( dialog.ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_3_0GBPS )
							{
								if (phyView.PhyData.Slew == SlewLevel.Slew_ON)
									phyView.PhyData.ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_3_0GBPS_SLEWON;
								else
									phyView.PhyData.ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_3_0GBPS;
							}
							Application.DoEvents();

							// Set basic parameters and advanced paremters through GPIO interface
							SetPhyParameters();
							System.Threading.Thread.Sleep(200);
							Application.DoEvents();
							
							// Set basic parameters and advanced paremters through CLI interface
							if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01 || CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC)
								SetPhyAdvancedParameters();
							// The same PHY is selected again once both writes for it are done,
							// before the loop moves to the next PHY.
							SelectPhy(phyNum);
						}
					}
					finally
					{
						// Runs even if a write throws, so the cursor is restored and the CLI timer
						// can again enable the command line.
						this.Cursor = Cursors.Default;
						this.keepCliTimerRunning = false;	//	resume cli (command line interface
					}
				}
            }
        }

        private void mnuLogPrintPreview_Click(object sender, EventArgs e)
        {
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                using (PrintDocument doc = new PrintDocument())
                {
                    // Preview and print attach the same two handlers, so both draw the event log
                    // with one set of page logic.
                    doc.PrintPage += new PrintPageEventHandler(ErrorLogPrintPageEventHandler);
                    doc.BeginPrint += new PrintEventHandler(ErrorLogBeginPrintEventHandler);
                    dialog.Document = doc;

                    dialog.ShowDialog();
                }
            }
        }

        private void mnuLogPrint_Click(object sender, EventArgs e)
        {
            using (PrintDialog dialog = new PrintDialog())
            {
                using (PrintDocument doc = new PrintDocument())
                {
                    doc.PrintPage += new PrintPageEventHandler(ErrorLogPrintPageEventHandler);
                    doc.BeginPrint += new PrintEventHandler(ErrorLogBeginPrintEventHandler);
                    dialog.Document = doc;

                    // Printing starts only if the user confirms the printer dialog; cancelling
                    // disposes the document without output.
                    if (dialog.ShowDialog() == DialogResult.OK)
                        doc.Print();
                }
            }
        }

        private void mnuLogClear_Click(object sender, EventArgs e)
        {
            // An empty log only shows a warning; a non-empty one is cleared only when the user
            // answers Yes.
            if (lvEvents.Items.Count == 0)
                MessageBox.Show("Event Log is empty", Application.ProductName + " Clear Event Log", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else if (MessageBox.Show("Clear all Event Log items?", Application.ProductName + " Clear Event Log",
                                     MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                ClearEventLog();
        }

        private void mnuLogLogFile_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = "txt";
                dialog.Filter = "Text Files|*.txt|All Files|*.*";
                dialog.FilterIndex = 0;
                dialog.Title = "Select Event Log File";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The chosen path is stored in options first, and UpdateLogFile then applies
                    // it.
                    options.EventLog = dialog.FileName;
                    UpdateLogFile();
                }
            }
        }

        private void mnuViewSwitchStatus_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = pageExpanderSwitchStatus;
        }

        private void mnuViewStatistics_Click(object sender, EventArgs e)
        {
            // Switching to the statistics page also resets the inner tab to PHY statistics.
            tabControl.SelectedTab = pageStatistics;
            tabControl1.SelectedTab = this.phyStatTabPage;
        }

        private void mnuViewTopology_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = pageTopology;
        }

        private void mnuViewPhyStatus_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = pagePhyStatus;
        }

        private void mnuViewEventLog_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = pageEvents;
        }

        private void mnuViewCLI_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = pageCLI;
        }

        /// <summary>
        /// Reloads only the data behind the visible tab, or behind the visible inner tab on the
        /// statistics page; the events and CLI pages have nothing to reload, but the status bar is
        /// updated in every case.
        /// </summary>
        private void mnuViewRefresh_Click(object sender, EventArgs e)
        {
            // refresh the currently select tab view
            if (tabControl.SelectedTab == pageExpanderSwitchStatus)
                GetExpanderSwitchStatus();
            else if (tabControl.SelectedTab == pageTopology)
                GetTopology();
            else if (tabControl.SelectedTab == pagePhyStatus)
                GetPhyStatus(phySelected);
            else if (tabControl.SelectedTab == pageStatistics)
            {
                if (tabControl1.SelectedTab == this.phyStatTabPage)
                    this.GetPhyStatistics(statisticsPhySelected);
                else if (tabControl1.SelectedTab == this.linkStatTabPage)
                    this.GetLinkStatistics(statisticsPhySelected);
                else if (tabControl1.SelectedTab == this.pcmStatTabPage)
                    this.GetPCMStatistics(statisticsPhySelected);
            }
            else if (tabControl.SelectedTab == pagePhyDisplay)
                GetPhyDisplay();

            UpdateStatusBarStatus();
        }

        private void mnuViewPhyDisplay_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = pagePhyDisplay;
        }


        private void mnuHelpAbout_Click(object sender, EventArgs e)
        {
            using (frmAbout dialog = new frmAbout())
            {
                dialog.Version = "Version: 1.0.7";
                dialog.ShowDialog();
            }
        }

        private void mnuHelpFile_Click(object sender, EventArgs e)
        {
            try
            {
                // The first help file found in the program's folder is opened from there through
                // its file association; any failure to start it is ignored.
                if (File.Exists(Path.Combine(Application.StartupPath, "SASPRODUCTSGUI.HLP")))
                    System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "SASPRODUCTSGUI.HLP"), "SASPRODUCTSGUI.HLP");
                else if (File.Exists(Path.Combine(Application.StartupPath, "SASSWITCHMGR.HLP")))
                    System.Diagnostics.Process.Start(Path.Combine(Application.StartupPath, "SASSWITCHMGR.HLP"), "SASSWITCHMGR.HLP");
            }
            catch
            {
            }
        }


        private void mnuBistTx_Click(object sender, EventArgs e)
        {
            // Transmit, receive and loopback all share frmBistPattern and PhyCount; only transmit
            // changes the PHY number afterwards.
            using (frmBistPattern dialog = new frmBistPattern(1))
            {
                dialog.Text = "Transmit BIST pattern";
				dialog.PhyCount = this.expanderSwitchData.PhysicalPhyCount;
                // A PHY number at or past PhysicalPhyCount is passed to StartBistTransmitTest as
                // 0xFF; any lower number is passed as is.
                if (dialog.ShowDialog() == DialogResult.OK)
                    if( dialog.PhyNum >= this.expanderSwitchData.PhysicalPhyCount )
                        StartBistTransmitTest(0xFF, dialog.BistPattern, dialog.BistPhyRate, dialog.UserPattern, dialog.IsKDword1, dialog.IsKDword2, dialog.IsKDword3, dialog.IsKDword4);
                    else 
                        StartBistTransmitTest(dialog.PhyNum, dialog.BistPattern, dialog.BistPhyRate, dialog.UserPattern, dialog.IsKDword1, dialog.IsKDword2, dialog.IsKDword3, dialog.IsKDword4);
            }
        }

        private void mnuBistRx_Click(object sender, EventArgs e)
        {
            using (frmBistPattern dialog = new frmBistPattern(0))
            {
                dialog.Text = "Receive BIST pattern";
				dialog.PhyCount = this.expanderSwitchData.PhysicalPhyCount;
                if (dialog.ShowDialog() == DialogResult.OK)
                    StartBistReceiveTest(dialog.PhyNum, dialog.BistPattern, dialog.BistPhyRate, dialog.UserPattern, dialog.IsKDword1, dialog.IsKDword2, dialog.IsKDword3, dialog.IsKDword4);
            }
        }

        private void mnuBistLoopback_Click(object sender, EventArgs e)
        {
            using (frmBistPattern dialog = new frmBistPattern(0))
            {
                dialog.Text = "Loopback BIST pattern";
				dialog.PhyCount = this.expanderSwitchData.PhysicalPhyCount;
                if (dialog.ShowDialog() == DialogResult.OK)
                    StartBistLoopbackTest(dialog.PhyNum, dialog.BistPattern, dialog.BistPhyRate, dialog.UserPattern, dialog.IsKDword1, dialog.IsKDword2, dialog.IsKDword3, dialog.IsKDword4);
            }
        }


        private void mnuBistDuration_Click(object sender, EventArgs e)
        {
            using (frmBistDuration dialog = new frmBistDuration())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Runs only when the user confirms the dialog; cancelling leaves the duration
                    // unchanged.
                    SetBistTestDuration(dialog.Duration);
                }
            }
        }

        private void mnuBistReset_Click(object sender, EventArgs e)
        {
            using (frmBistPhy dialog = new frmBistPhy())
            {
				dialog.PhyCount = this.expanderSwitchData.PhysicalPhyCount;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ResetBistTest(dialog.PhyNum);
                }
            }
        }


        /// <summary>
        /// Receives the messages ProcessEvent posts, so the handling runs from the window's message
        /// loop rather than inside the serial data handler. Every message, handled or not, still
        /// goes to base.WndProc.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_SWITCH_EVENT)
            {
                int eventCode = (int)m.WParam;
                int eventData = (int)m.LParam;

                if (eventCode == SWITCH_STATUS_EVENT)
                {
                    if (eventData == SWITCH_STATUS_EVENT_REBOOT)
                        // logoff
                        mnuFileLogoff_Click(null, null);
                    else if (eventData == SWITCH_STATUS_EVENT_WARNING_TEMP)
                    {
                        // thermal alert event
                        this.warningTempEvent = true;
                        // Each status branch only sets a flag or starts timerEventDecoupling,
                        // leaving the work to its Tick handler.
                        timerEventDecoupling.Enabled = true;
                    }
                    else if (eventData == SWITCH_STATUS_EVENT_FAILURE_TEMP)
                    {
                        // thermal failure event
                        this.failureTempEvent = true;
                        timerEventDecoupling.Enabled = true;
                    }
                    else
                    {
                        // do a general refresh of the switch status
                        timerEventDecoupling.Enabled = true;      
                    }
                }
            }
            else if (m.Msg == WM_PHY_EVENT)
            {
                int idPhy = (int)m.WParam;

                // do a general refresh of the PHY status
                phyEvents.Add(idPhy);
                // Several PHY messages can arrive before the timer fires; all of them are queued
                // in phyEvents and handled one per tick.
                timerEventDecoupling.Enabled = true;
            }

            base.WndProc(ref m);
        }

        /// <summary>
        /// Both temperature flags are reset on every tick.
        /// </summary>
        private void timerEventDecoupling_Tick(object sender, EventArgs e)
        {
            if (this.warningTempEvent)
            {
                this.warningTempEvent = false;
            }
            if (this.failureTempEvent)
            {
                this.failureTempEvent = false;
            }

            //  process phy events (link error)
            if (phyEvents.Count > 0)
            {
                // Takes the oldest queued PHY first, so PHYs are refreshed in the order their
                // events arrived.
                int phyNum = (int)phyEvents[0];
                phyEvents.RemoveAt(0);
                GetPhyStatus(phyNum);
            }
            // The timer keeps running only while PHYs remain queued and the switch is on; with
            // phyEvents holding 3 and 5, the first tick refreshes PHY 3 and keeps the timer on,
            // and the second refreshes PHY 5 and stops it.
            timerEventDecoupling.Enabled = (phyEvents.Count > 0) && expanderSwitchOn;
            // Each tick brings the event log page to the front while the switch is on.
            if( this.expanderSwitchOn)
                tabControl.SelectedTab = pageEvents;
        }


        /// <summary>
        /// Parses the text collected in sbEvent by comPort_DataAvail, logs the event and posts a
        /// window message for WndProc.
        /// </summary>
        private void ProcessEvent()
        {
            int eventCode = -1;
            int eventData = -1;

            // find event code (first string of hex digits)
            Regex regex = new Regex(@"[^ ]+");
            MatchCollection matches;
            
            // Tokens are runs of non-space characters, so several spaces between fields count as
            // one separator.
            matches = regex.Matches(sbEvent.ToString());
            if (matches.Count > 0)
            {
                try
                {
                    // The first token is read as hex; a token that will not parse leaves eventCode
                    // at -1, which the default case logs as unknown.
                    eventCode = Convert.ToInt32(matches[0].Value, 16);
                }
                catch
                {
                    eventCode = -1;
                }
            }
            
            // find event subcode (event source)
            if( matches.Count == 2 )
            {
                // The subcode is parsed only when there are exactly two tokens, and in decimal
                // rather than hex: "1F 7" gives eventCode 31 and eventData 7, while "1F 7 8"
                // leaves eventData at -1.
                try
                {
                    eventData = Convert.ToInt32(matches[1].Value);
                }
                catch
                {
                    eventData = -1;
                }
            }

            switch (eventCode)
            {
                case SWITCH_STATUS_EVENT:
                    // The status message is posted only for a parsed subcode, but the event is
                    // logged either way, with -1 when it did not parse.
                    if( eventData != -1 )
                        PostMessage(this.Handle, WM_SWITCH_EVENT, eventCode, eventData);
                    LogSwitchEvent(eventData);
                    break;

                case PHY_STATUS_EVENT:
                    // decode subsequent eventData codes as PHY events
                    if (matches.Count >= 3)
                    {
                        // Tokens after the code are read as hex pairs of PHY number and info; with
                        // tokens "code 0A 03 0B" the loop handles PHY 10 with info 3, then stops
                        // at i = 3 because 3 is not below 3, so the unpaired "0B" is ignored.
                        for (int i = 1; i < matches.Count - 1; i += 2)
                        {
                            int idPhy, eventInfo;
                            try
                            {
                                idPhy = Convert.ToInt32(matches[i].Value, 16);
                                eventInfo = Convert.ToInt32(matches[i + 1].Value, 16);
                            }
                            catch
                            {
                                // A pair that is not hex is logged as unknown, as a bad event
                                // code is, and ends the list.
                                LogSwitchEvent(-1);
                                break;
                            }

                            LogPhyEvent(idPhy, eventInfo);
                            PostMessage(this.Handle, WM_PHY_EVENT, idPhy, eventInfo);
                            // The flag makes tabControl_SelectedIndexChanged reload the topology
                            // the next time its page is selected.
                            refreshTopology = true;         //  new expansor phy's may have been added/changed so update topology
                        }
                    }                                                    
                    else
                        LogSwitchEvent(-1);
                    break;

                default:
                    LogSwitchEvent(-1);
                    break;
            }
        }

        /// <summary>
        /// While cliEnabled is false, incoming bytes are dropped, event frames included.
        /// </summary>
        private void comPort_DataAvail(object sender, DataAvailEventArgs e)
        {
            if( !cliEnabled )
                return;

            // Event frames arrive between '%' bytes; the bytes after the opening '%' collect in
            // sbEvent until the closing '%', and the bytes outside every frame go to the terminal.
            MemoryStream cliBytes = new MemoryStream();
            // eventInProgress and sbEvent are fields, so a frame split across two reads is joined:
            // "ab%1F 7%cd" sends "abcd" to the terminal and "1F 7" to ProcessEvent.
            foreach (byte b in e.Data())
            {
                if (eventInProgress)
                {
                    if (b == '%')
                    {
                        eventInProgress = false;
                        ProcessEvent();
                    }
                    else
                        sbEvent.Append((char)b);
                }
                else if (b == '%')
                {
                    // A new frame starts with an empty buffer, so leftovers from an earlier frame
                    // cannot mix into it.
                    sbEvent.Remove(0, sbEvent.Length);
                    eventInProgress = true;
                }
                else
                    cliBytes.WriteByte(b);
            }
            // Terminal bytes are handed over once per read, after all frames in it are processed.
            if (cliBytes.Length > 0)
                ProcessCLIString(cliBytes.ToArray());
        }

        /// <summary>
        /// Turns raw terminal bytes into text for txtCLI: line feeds become CR LF, bytes 0x20 to
        /// 126 are kept, backspace removes the last character, and every other byte, carriage
        /// return included, is dropped.
        /// </summary>
        private void ProcessCLIString(byte[] data)
        {
            foreach (byte b in data)
            {
                if (b == 0x08)
                {
                    // Pending text is flushed before the backspace so that it removes the newest
                    // character rather than one already shown.
                    FlushInputBuffer();
                    CLIBackspace();
                }
                else if (b == '\n')
                    sbCLI.Append("\r\n");
                else if (b >= 0x20 && b <= 126)
                    sbCLI.Append((char)b);
            }
            FlushInputBuffer();
            CLICaretToEnd();
        }

        /// <summary>
        /// Collecting text in sbCLI means txtCLI.Text is replaced once per batch instead of once
        /// per byte; setting Length to 0 empties the builder for the next batch.
        /// </summary>
        private void FlushInputBuffer()
        {
            if (sbCLI.Length > 0)
            {
                txtCLI.Text += sbCLI.ToString();
                sbCLI.Length = 0;
            }
        }

        /// <summary>
        /// Because line feeds are stored as CR LF, removing the LF leaves a CR, which is removed
        /// too: "ab\r\n" becomes "ab\r" and then "ab", so one backspace erases the whole line
        /// break.
        /// </summary>
        private void CLIBackspace()
        {
            if (txtCLI.Text.Length > 0)
            {
                txtCLI.Text = txtCLI.Text.Substring(0, txtCLI.Text.Length - 1);
                if (txtCLI.Text.Length > 0 && txtCLI.Text[txtCLI.Text.Length - 1] == '\r')
                    txtCLI.Text = txtCLI.Text.Substring(0, txtCLI.Text.Length - 1);
            }
        }

        /// <summary>
        /// Shows a single byte with the same backspace rule as CLIBackspace, but writes to txtCLI
        /// directly without going through sbCLI.
        /// </summary>
        private void CLIDisplayByte(byte b)
        {
            if (b == 0x08)
            {
                if (txtCLI.Text.Length > 0)
                {
                    txtCLI.Text = txtCLI.Text.Substring(0, txtCLI.Text.Length - 1);
                    if (txtCLI.Text.Length > 0 && txtCLI.Text[txtCLI.Text.Length - 1] == '\r')
                        txtCLI.Text = txtCLI.Text.Substring(0, txtCLI.Text.Length - 1);
                }
            }
            else
                txtCLI.Text += (char)b;
        }

        private void CLICaretToEnd()
        {
            // Moves the caret only when the CLI page is visible; tabControl_SelectedIndexChanged
            // calls this again when the page is opened.
            if (tabControl.SelectedTab == pageCLI)
            {
                txtCLI.SelectionStart = txtCLI.Text.Length;
                txtCLI.SelectionLength = 0;
                txtCLI.ScrollToCaret();
            }
        }

        private void txtCLI_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed characters are sent to the port only when the CLI is enabled.
            if (cliEnabled)
                comPort.Put(e.KeyChar);
        }

        private void txtCLI_KeyUp(object sender, KeyEventArgs e)
        {
            // Up and Left arrows send the caret back to the end of the text.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left)
                CLICaretToEnd();
        }


        private void ctxmnuCLIClear_Click(object sender, EventArgs e)
        {
            txtCLI.Text = String.Empty;
        }

        private void ctxmnuCLISave_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.DefaultExt = "txt";
                dialog.Filter = "Text Files|*.txt|All Files|*.*";
                dialog.FilterIndex = 0;
                dialog.Title = "Save Command Line Interface audit trail as Text File";

                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    // File.CreateText overwrites an existing file of the same name.
                    using (StreamWriter file = File.CreateText(dialog.FileName))
                    {
                        file.Write(txtCLI.Text);
                    }
                }
            }
        }

        private void timerCLIDelay_Tick(object sender, EventArgs e)
        {
            // While keepCliTimerRunning is true the timer keeps ticking with no effect; the first
            // tick after it clears enables the CLI and stops the timer.
            if (!keepCliTimerRunning)
            {
                timerCLIDelay.Enabled = false;
                cliEnabled = true;
            }
        }

        /// <summary>
        /// Set while the tray icon restores the window: Mono raises Resize inside Show() while the
        /// window still reads as minimized, and frmMain_Resize would hide it again.
        /// </summary>
        private bool restoring = false;

        private void notifyIcon_Click(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                // The flag is raised before Show and lowered only after WindowState is back to
                // Normal, covering every Resize that the restore can raise; both restore handlers
                // use the same sequence.
                restoring = true;
                this.Show();
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                restoring = false;
            }
        }
        private void ctxmnuIconRestore_Click(object sender, EventArgs e)
        {
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                restoring = true;
                this.Show();
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
                restoring = false;
            }
        }

        private void ctxmnuIconHideWhenMinimized_Click(object sender, EventArgs e)
        {
            // Toggles the option and its check mark together; turning it on while minimized hides
            // the window at once, but turning it off does not show a hidden window.
            options.HideWhenMinimized = !options.HideWhenMinimized;
            ctxmnuIconHideWhenMinimized.Checked = options.HideWhenMinimized;
            if (options.HideWhenMinimized && this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
                this.Hide();
        }


        /// <summary>
        /// Fills pbPhys so that each index equals the PHY number of its picture box, from 0 to 35;
        /// pbPhy_Click relies on that match.
        /// </summary>
        private void InitPhys()
        {
            pbPhys[0] = pbPhy0;
            pbPhys[1] = pbPhy1;
            pbPhys[2] = pbPhy2;
            pbPhys[3] = pbPhy3;
            pbPhys[4] = pbPhy4;
            pbPhys[5] = pbPhy5;
            pbPhys[6] = pbPhy6;
            pbPhys[7] = pbPhy7;
            pbPhys[8] = pbPhy8;
            pbPhys[9] = pbPhy9;
            pbPhys[10] = pbPhy10;
            pbPhys[11] = pbPhy11;
            pbPhys[12] = pbPhy12;
            pbPhys[13] = pbPhy13;
            pbPhys[14] = pbPhy14;
            pbPhys[15] = pbPhy15;
            pbPhys[16] = pbPhy16;
            pbPhys[17] = pbPhy17;
            pbPhys[18] = pbPhy18;
            pbPhys[19] = pbPhy19;
            pbPhys[20] = pbPhy20;
            pbPhys[21] = pbPhy21;
            pbPhys[22] = pbPhy22;
            pbPhys[23] = pbPhy23;
            pbPhys[24] = pbPhy24;
            pbPhys[25] = pbPhy25;
            pbPhys[26] = pbPhy26;
            pbPhys[27] = pbPhy27;
            pbPhys[28] = pbPhy28;
            pbPhys[29] = pbPhy29;
            pbPhys[30] = pbPhy30;
            pbPhys[31] = pbPhy31;
            pbPhys[32] = pbPhy32;
            pbPhys[33] = pbPhy33;
            pbPhys[34] = pbPhy34;
            pbPhys[35] = pbPhy35;
            ClearPhyLeds();
        }

        private void ClearPhyLeds()
        {
            for (int i = 0; i < pbPhys.Length; ++i)
            {
                PictureBox pb = pbPhys[i];
                // Every LED is set to the all-off image and its selection border removed; DoEvents
                // then lets the change paint before the caller continues.
                pb.Image = imagesLED.Images[ledAllOff];
                pb.BorderStyle = System.Windows.Forms.BorderStyle.None;
            }
            Application.DoEvents();
        }

        private void pbPhy_Click(object sender, EventArgs e)
        {
            // Clicks are ignored while the switch is off.
            if (!expanderSwitchOn)
                return;

            for (int i = 0; i < pbPhys.Length; ++i)
            {
                // The clicked box is found by reference, and its index is passed to SelectPhy as
                // the PHY number.
                if (pbPhys[i] == sender)
                {
                    SelectPhy(i);
                    break;
                }
            }
        }

        private void pbFaceplate_Click(object sender, EventArgs e)
        {
            tabControl.SelectedTab = pageExpanderSwitchStatus;
        }

        private void toolBar_ButtonClick(object sender, ToolBarButtonClickEventArgs e)
        {
            // Buttons reuse the menu handlers with null sender and args; the user button picks
            // logon or logoff from its current tooltip text.
            if (e.Button == tbUser)
            {
                if (tbUser.ToolTipText == "Logon")
                    mnuFileLogon_Click(null, null);
                else
                    mnuFileLogoff_Click(null, null);
            }
            else if (e.Button == tbExit)
                this.Close();
            else if (e.Button == tbOptions)
                mnuSettingsOptions_Click(null, null);
            else if (e.Button == tbPrint)
                mnuLogPrint_Click(null, null);
            else if (e.Button == tbRefresh)
                mnuViewRefresh_Click(null, null);
            else if (e.Button == tbHelp)
                mnuHelpAbout_Click(null, null);
        }

        private void pbSelrovo_Click(object sender, EventArgs e)
        {
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;
            try
            {
                // Opens a web page in the browser; a failure to start it is ignored, and the
                // cursor is reset either way.
                System.Diagnostics.Process.Start("IExplore.exe", "www.selrovo.com");
            }
            catch { }
            this.Cursor = System.Windows.Forms.Cursors.Default;
        }

        private void tabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedPage = tabControl.SelectedTab;

            if (selectedPage == pageExpanderSwitchStatus)
            {
                if (expanderSwitchOn)
                    GetExpanderSwitchStatus();
            }
            else if (selectedPage == pageTopology)
            {
                // The topology is reloaded only after ProcessEvent has set refreshTopology.
                if (this.refreshTopology)
                    GetTopology();
            }
            else if (selectedPage == pagePhyStatus)
            {
                if (expanderSwitchOn)
                    tvPhyStatus.Focus();
            }
            else if (selectedPage == pageEvents)
                EnsureLastEventIsVisible();
            else if (selectedPage == pagePhyDisplay)
                GetPhyDisplay();
            else if (selectedPage == pageStatistics)
            {
                tvPhyStatistics.Focus();
                // Opening the statistics page always returns to the PHY statistics tab and reloads
                // it for statisticsPhySelected.
                this.tabControl1.SelectedTab = this.phyStatTabPage;
                GetPhyStatistics(statisticsPhySelected);
            }
            else if (tabControl.SelectedTab == pageCLI && expanderSwitchOn)
            {
                txtCLI.Focus();
                CLICaretToEnd();
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TabPage selectedPage = tabControl1.SelectedTab;

            // Each inner statistics tab focuses the PHY tree and loads its own data for the same
            // statisticsPhySelected.
            if (selectedPage == phyStatTabPage)
            {
                tvPhyStatistics.Focus();
                GetPhyStatistics(statisticsPhySelected);
            }
            else if (selectedPage == linkStatTabPage)
            {
                tvPhyStatistics.Focus();
                GetLinkStatistics(statisticsPhySelected);
            }
            else if (selectedPage == pcmStatTabPage)
            {
                tvPhyStatistics.Focus();
                GetPCMStatistics(statisticsPhySelected);
            }

        }
    }
}
