/*
 * Drives the board's command line from the main form: each operation opens comPort, sends a "GUI
 * n" command and waits for a reply between two '%' signs, then splits the reply on spaces. The
 * first reply token is a status code, where "0" means success. Logon decides from its reply
 * whether switch or expander firmware is loaded and stores that in expanderOrSwitch, which later
 * status reads and parameter writes branch on. Most operations clear cliEnabled before the
 * exchange and restart timerCLIDelay in finally. A negative SendAndWait code leads to a logoff
 * through mnuFileLogoff_Click. The statistics handlers enable the primitive filter controls and
 * fill cbxSelectPrim.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Resources;

namespace ExpanderSASSwitch
{
	public partial class frmMain : System.Windows.Forms.Form
	{
		#region				CLI Interface to board
		
		/// <summary>
		///		Logon and Logoff from the embedded system
		/// </summary>
		private bool Logon	(bool	logon)	{
			
			// Stays false unless a logoff is sent or a logon reply parses as two tokens with
			// status "0".
			bool			success					= false;

			sbStatus.Text	= " Logging " + (logon?"On":"Off");
			
			try {
				
				// Both branches open the port and clear cliEnabled before sending; finally
				// restarts timerCLIDelay.
				comPort.Open		= true;
				cliEnabled			= false;
				
				if (logon == false) {
					//	disable
					phySelected	= -1;
					// Logoff is sent with Put and no reply is awaited, so this branch always
					// reports success.
					comPort.Put("GUI 0 0\n");
					
					//	Remove images from images stack for front panel
					RemoveSwitchFrontPanel();					
					
					success = true;
				}
				else {
					//	enable
					int				code;
					string			data;
					MatchCollection	mc;
					
					// Waits up to 3000 ms for a reply between two '%' signs; the reply text is
					// then read from WaitForLastMatch.
					code	= comPort.SendAndWait(3000, "GUI 0 1\n", @"%[^%]*%");
					
					if (code >= 0) {
						data = comPort.WaitForLastMatch.ToString();
						if (data != string.Empty) {							
							// The '%' signs are trimmed and the rest is split on spaces; for
							// example "%0 1%" gives the tokens "0" and "1".
							mc = (new Regex(@"[^ ]+")).Matches(data.Trim(new char[]{'%'}));
							// Token 0 is the status and must be "0"; token 1 picks the firmware.
							// With "%0 1%" this takes the expander branch below.
							if ((mc.Count==2) && (mc[0].ToString()=="0")) {
								//	determine if switch or expander is loaded here
								if (mc[1].ToString() == "0")	{	// SAS 7150 Switch firmware loaded
									AddSwitchFrontPanel();
									CurrentExpander.ExpanderFamily	= ExpanderFamily.Family7150;
									// 0 marks switch firmware and 1 marks expander firmware;
									// GetExpanderSwitchStatus, SetExpanderSwitchParameters and
									// SwitchView_DoubleClick branch on this value.
									expanderOrSwitch = 0;

									mnuConfigureSwitch.Index		= 0;
									mnuConfigureSwitch.Text			= "&Switch...";
									// The click handlers are attached at every logon; each is
									// removed first, so repeated logons leave one handler each.
									mnuConfigureSwitch.Click		-=new EventHandler(this.mnuConfigureExpanderSwitch_Click);
									mnuConfigureSwitch.Click		+=new EventHandler(this.mnuConfigureExpanderSwitch_Click);
									mnuViewSwitchStatus.Index		= 0;
									mnuViewSwitchStatus.Text		= "&Switch Status";
									mnuViewSwitchStatus.Click		-=new EventHandler(this.mnuViewSwitchStatus_Click);
									mnuViewSwitchStatus.Click		+=new EventHandler(this.mnuViewSwitchStatus_Click);
									// The status tab page is given the same layout in both
									// branches; only its caption differs.
									pageExpanderSwitchStatus.ImageIndex		= 0;
									pageExpanderSwitchStatus.Location		= new System.Drawing.Point(4, 23);
									pageExpanderSwitchStatus.Name			= "pageExpanderSwitchStatus";
									pageExpanderSwitchStatus.Size			= new System.Drawing.Size(735, 403);
									pageExpanderSwitchStatus.TabIndex		= 2;
									pageExpanderSwitchStatus.Text			= "Switch Status";
								}
								else {
									// SAS 7150 Expander firmware loaded
									CurrentExpander.ExpanderFamily	= ExpanderFamily.Family7150;
									expanderOrSwitch = 1;

									mnuConfigureSwitch.Index		= 0;
									mnuConfigureSwitch.Text			= "&Expander...";
									mnuConfigureSwitch.Click		-= new EventHandler(this.mnuConfigureExpanderSwitch_Click);
									mnuConfigureSwitch.Click		+= new EventHandler(this.mnuConfigureExpanderSwitch_Click);
									mnuViewSwitchStatus.Index		= 0;
									mnuViewSwitchStatus.Text		= "&Expander Status";
									mnuViewSwitchStatus.Click		-= new EventHandler(this.mnuViewSwitchStatus_Click);
									mnuViewSwitchStatus.Click		+= new EventHandler(this.mnuViewSwitchStatus_Click);
									pageExpanderSwitchStatus.ImageIndex		= 0;
									pageExpanderSwitchStatus.Location		= new System.Drawing.Point(4, 23);
									pageExpanderSwitchStatus.Name			= "pageExpanderSwitchStatus";
									pageExpanderSwitchStatus.Size			= new System.Drawing.Size(735, 403);
									pageExpanderSwitchStatus.TabIndex		= 2;
									pageExpanderSwitchStatus.Text			= "Expander Status";
								}
								success = true;
							}												
						}
					}
				}				
			}
			finally {
				// Runs whether the exchange succeeded, failed to parse or threw, so the timer and
				// status bar are always restored.
				Application.DoEvents();
				this.timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
			}
			
			return success;
		}
		
		
		/// <summary>
		///		Clear the switch EEPROM
		/// </summary>
		private void ExpanderClearEEPROM() {
			// Does nothing while expanderSwitchOn is false, so no command is sent before a logon.
			if (this.expanderSwitchOn == false)
				return;

			sbStatus.Text = "Clearing EEPROM";
			Application.DoEvents();
			
			try {
				
				comPort.Open		= true;
				cliEnabled			= false;
				
				string			data	= string.Empty;
				string			request		= "GUI 11";
				
				// Allows 10000 ms, which is longer than the 3000 ms used for status reads.
				int				code	= comPort.SendAndWait(10000, request + "\n", @"%[^%]*%");
				if (code >= 0) {
					data = comPort.WaitForLastMatch.ToString();					
					if (data != string.Empty) {						
						MatchCollection		mc = (new Regex(@"[^ ]+")).Matches(data.Trim(new char[]{'%'}));						
						// A one-token reply is the status code alone; "0" is success, any other
						// value is shown as an error, and a reply with more tokens is reported as
						// invalid.
						if (mc.Count == 1)
							if (mc[0].ToString() != "0")
								ShowFatalErrorMessage("Function response error: " + mc[0].ToString());
							else 
								MessageBox.Show(this, "EEPROM Cleared", " Selrovo SAS Products Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);							
						else
							ShowFatalErrorMessage("Invalid response parameters");
					}					
				}
				else {
					// The return still runs the finally block, so the timer and status bar are
					// restored after the logoff.
					mnuFileLogoff_Click(null, null);
					return;
				}
			}
			
			finally {
				this.timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}
		
		
		/// <summary>
		///		Save switch configuration to the EEPROM
		/// </summary>
		private void ExpanderSaveToEEPROM() {

			if (this.expanderSwitchOn == false)
				return;

			sbStatus.Text = " Saving to EEPROM";
			Application.DoEvents();
			
			try {
				
				comPort.Open		= true;
				cliEnabled			= false;
				
				string			data	= string.Empty;
				string			request		= "GUI 10";
				
				// Same exchange as ExpanderClearEEPROM with command "GUI 10"; a nonzero status
				// here gives a plain error box instead of ShowFatalErrorMessage.
				int				code	= comPort.SendAndWait(10000, request + "\n", @"%[^%]*%");
				if (code >= 0) {
					data = comPort.WaitForLastMatch.ToString();					
					if (data != string.Empty) {						
						MatchCollection		mc = (new Regex(@"[^ ]+")).Matches(data.Trim(new char[]{'%'}));						
						if (mc.Count == 1)
							if (mc[0].ToString() != "0")
								MessageBox.Show("Function response error: EEPROM may not be present:", System.Windows.Forms.Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
							else 
								MessageBox.Show(this, "Saved Configuration to EEPROM", " Selrovo SAS Products Manager", MessageBoxButtons.OK, MessageBoxIcon.Information);							
						else
							ShowFatalErrorMessage("Invalid response parameters");						
					}					
				}
				else {
					mnuFileLogoff_Click(null, null);
					return;
				}
			}
			
			finally {
				this.timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Application.DoEvents();
			}
		}
		
		
		/// <summary>
		///		Get the switch status
		/// </summary>
		private void GetExpanderSwitchStatus() {			

			// Returns at once unless logged on; the cursor is reset in finally even if parsing
			// throws.
			if (this.expanderSwitchOn == false)
				return;

			Cursor = Cursors.WaitCursor;
			sbStatus.Text = " Getting Status";
			
			try {	
			
				comPort.Open		= true;
				cliEnabled			= false;
				
				string			data	= string.Empty;
				string			request		= "GUI 1\n";
				
				// A negative code causes a logoff; an empty match leaves the display unchanged.
				int				code	= comPort.SendAndWait(3000, request, @"%[^%]*%");
				if (code >= 0) {
					data = comPort.WaitForLastMatch.ToString();
					
					// if no status has been returned, abort!
					if (data != string.Empty) {						
						// A quoted token may hold spaces and still stays one match; for example
						// "'AB CD'" is one token, not two.
						MatchCollection		mc = (new Regex(@"('[^']+')|[^ ]+")).Matches(data.Trim(new char[]{'%'}));
						
						// Two or more tokens are taken as a full status; a single token is the
						// error status alone.
						if (mc.Count > 1) {
							
							ExpanderFamily	currentFamily = CurrentExpander.ExpanderFamily;

							#region						switch or expander

							// The switch parse path and the expander parse path fill
							// expanderSwitchData from different reply layouts.
							if (expanderOrSwitch == 0) {
								// update local data values for switch
								expanderSwitchData.UpdateFromMatchCollectionSwitch(mc);
								expanderSwitchView.RefreshDisplaySwitch();
								indicators.RefreshDisplay();
							}
							else {
								// update local data values for expander
								expanderSwitchData.UpdateFromMatchCollectionExpander(mc);
								
								// OptionsExp is built once after a logon, sized from the PHY count
								// just parsed; clearing logonFlag stops it being rebuilt on later
								// refreshes.
								if (logonFlag == 1)
								{
									optionsexp = new OptionsExp(expanderSwitchData.PhysicalPhyCount, CurrentExpander.ExpanderFamily);
									logonFlag = 0;
								}

							// With options pending, the stored options overwrite the freshly
							// parsed values in expanderSwitchData; otherwise the options are
							// refreshed from the reply.
							if (expanderSwitchOptions == 1) {       // apply the configured options
								// The options hold the two address halves as hexadecimal text; for
								// example "5000" parses to 0x5000 = 20480.
								expanderSwitchData.SasAddressHi = Convert.ToUInt32(optionsexp.ExpSasAddr0, 16);
								expanderSwitchData.SasAddressLo = Convert.ToUInt32(optionsexp.ExpSasAddr1, 16);
								expanderSwitchData.ProductId = optionsexp.ProductId;
								expanderSwitchData.ProductRev = optionsexp.ProductRev;
								expanderSwitchData.VendorId = optionsexp.VendorId;
								expanderSwitchData.MaxRouteIndexes = optionsexp.RouteIndexes;
            
								// Any SSPEnabled value other than 1 turns the SSP virtual PHY off.
								if (optionsexp.SSPEnabled == 1)
									expanderSwitchData.SspVirtualPhyEnabled = true;
								else
									expanderSwitchData.SspVirtualPhyEnabled = false;

							}
							
							else {
								// keep the expander's current values in the options
                
								optionsexp.ExpSasAddr0 = mc[6].ToString();
								// mc[6] and mc[7] are stored as raw reply text, which the apply
								// branch above parses back as hexadecimal.
								optionsexp.ExpSasAddr1 = mc[7].ToString();
								// Tokens 8 and 14 are hexadecimal; for example "1F" becomes 31.
								optionsexp.SSPEnabled = Convert.ToUInt32(mc[8].ToString(), 16);
								optionsexp.RouteIndexes = Convert.ToUInt32(mc[14].ToString(), 16);

								// Every single quote is removed, one per pass, so "'AB CD'"
								// becomes "AB CD" before it is stored.
								StringBuilder sb = new StringBuilder(mc[11].ToString());
                                int indexQuote = sb.ToString().IndexOf("'", 0);
                                while (indexQuote > -1)
                                {
                                    sb.Remove(indexQuote, 1);
                                    indexQuote = sb.ToString().IndexOf("'", 0);
                                }
                                
                                    optionsexp.ProductId = sb.ToString();
                                
								sb = new StringBuilder(mc[12].ToString());
                                indexQuote = sb.ToString().IndexOf("'", 0);
                                while (indexQuote > -1)
                                {
                                    sb.Remove(indexQuote, 1);
                                    indexQuote = sb.ToString().IndexOf("'", 0);
                                }
                                
                                    optionsexp.ProductRev = sb.ToString();
                                
								sb = new StringBuilder(mc[13].ToString());
                                indexQuote = sb.ToString().IndexOf("'", 0);
                                while (indexQuote > -1)
                                {
                                    sb.Remove(indexQuote, 1);
                                    indexQuote = sb.ToString().IndexOf("'", 0);
                                }
                                
                                    optionsexp.VendorId = sb.ToString();
                                
							}

								// Redraws the expander view after either branch has settled the
								// values.
								expanderSwitchView.RefreshDisplayExpander();
							}
							#endregion


							//	Compare Expander family type before and after Refresh
							//	and change the number of row indicators accordingly
							if (currentFamily != CurrentExpander.ExpanderFamily)
								phyView.InitializeItems(CurrentExpander.ExpanderFamily, mc[2].ToString());

							// Token 2 is stored as the firmware version string; it is also passed
							// to phyView above when the family changes.
							_fwVersion = mc[2].ToString();

							#region				Statistics

							// Statistics pages and menus apply only to these three families.
							if ((CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154 ||
								CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01 ||
								CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC)) {

								// phyStatisticsSet makes the pages and menu items get added only
								// once; without it, every status read would add duplicate tabs and
								// menu entries.
								if (phyStatisticsSet == false) {
									this.tabControl.Controls.Add(this.pageStatistics);
									this.tabControl1.Controls.Add(this.phyStatTabPage);
									this.tabControl1.Controls.Add(this.linkStatTabPage);
									this.tabControl1.Controls.Add(this.pcmStatTabPage);
									// Inserted at fixed menu positions 2 and 3, so the Configure
									// and View menus need at least that many items.
									this.mnuConfigure.MenuItems.Add(2, this.mnuConfigureStatistics);
									this.mnuView.MenuItems.Add(3, this.mnuViewStatistics);
									phyStatisticsSet = true;
								}
							}
							#endregion

						}
						else if (mc.Count == 1)
							ShowFatalErrorMessage("Function response error: " + mc[0].ToString());
						else
							ShowFatalErrorMessage("Invalid response parameters");						
					}					
				}
				else 
					mnuFileLogoff_Click(null, null);
									
			}
			
			finally {
				// Restores the timer, status bar and cursor even when the parse throws.
				Application.DoEvents();
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Cursor = Cursors.Default;				
			}
		}
		
		
		/// <summary>
		///		Get status for a remote SAS Expander in the domain (not in this system)
		/// </summary>
		private ExpanderData GetRemoteExpanderStatus(uint sasAddressLo, uint sasAddressHi) {
			
			ExpanderData	expanderData	= null;
			// The address text is built high half first, although the parameters come low half
			// first.
			string			request				= SasAddressToString(sasAddressHi, sasAddressLo);

			sbStatus.Text					= " Getting Remote Expander Status - " + request;

			try {
				string			data	= string.Empty;
				// The command is "GUI 6" followed by the address text.
				request		= "GUI 6 " + request;
				
				comPort.Open		= true;
				cliEnabled			= false;

				int				code	= comPort.SendAndWait(6000, request + "\n", @"%[^%]*%");
				if (code >= 0) {
					data = comPort.WaitForLastMatch.ToString();
					
					// if no status has been returned abort!
					if (data != string.Empty) {						
						// Parsed with the plain space split, so a quoted token containing spaces
						// would be split here.
						MatchCollection		mc = (new Regex(@"[^ ]+")).Matches(data.Trim(new char[]{'%'}));
						
						if (mc.Count > 1) {
							
							// update local data values for expander
							expanderData	= new ExpanderData();
							// A new ExpanderData is filled only when the reply has two or more
							// tokens; otherwise the method returns null.
							expanderData.UpdateFromMatchCollection(mc);
						}
					}					
				}
			}

			catch {
				// A failed remote query yields no data
				expanderData	= null;
			}

			finally {
				Application.DoEvents();
				UpdateStatusBarStatus();
			}

			// Null means no reply, an empty reply, a reply with one token, or an exception;
			// callers must check for it. This method neither logs off nor restarts timerCLIDelay.
			return expanderData;
		}
		
		
		/// <summary>
		///		Set the SAS Switch GUI port settings
		/// </summary>
		private void SetExpanderSwitchParameters() {
			
			if (this.expanderSwitchOn == false)
				return;

			Cursor				= Cursors.WaitCursor;
			sbStatus.Text		= " Setting Parameters";
			
			try {
				
				comPort.Open		= true;
				cliEnabled			= false;
				
				string			data		= string.Empty;
				string	[]		requests;
				
				// The request list is built by the switch or expander method, chosen by the
				// firmware found at logon.
				if (expanderOrSwitch == 0)
					requests		=	expanderSwitchData.BuildRequestParametersSwitch();				
				else
					requests		=	expanderSwitchData.BuildRequestParametersExpander();
					
				// All requests go out as one space-separated line, with a 100 ms pause after each;
				// nothing is awaited until the newline below.
				foreach(string request in requests) {
					comPort.Put(request + " ");
					Application.DoEvents();
					Thread.Sleep(100);
				}
									
				// The lone newline ends the command line, and the reply is awaited only after it
				// is sent.
				int code	= comPort.SendAndWait(3000, "\n", @"%[^%]*%");
				
				if (code >= 0) {
					data = comPort.WaitForLastMatch.ToString();					
					if (data != string.Empty) {						
						MatchCollection		mc = (new Regex(@"[^ ]+")).Matches(data.Trim(new char[]{'%'}));
                      
						// Pending options are cleared once any reply text arrives, whatever its
						// status; the next status read then refreshes the options from the
						// expander.
						if (expanderSwitchOptions == 1)
						{
							expanderSwitchOptions = 0;
						}                  

						// If the request code has responded with just one element, it'll be the error code
						if (mc.Count == 1)
							{
								// Only the status token is expected; "0" passes silently.
								if (mc[0].ToString() != "0")
									ShowFatalErrorMessage("Function response error: " + mc[0].ToString());
							}
						
						else 
							ShowFatalErrorMessage("Invalid response parameters");						
					}					
				}
				else 
					mnuFileLogoff_Click(null, null);
				
			}
			
			finally {
				Application.DoEvents();
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Cursor				= Cursors.Default;				
			}
		}
		
		
		/// <summary>
		///		Set the advanced expander parameters
		/// </summary>
		private void SetExpanderSwitchAdvancedParameters() {
			
			if (this.expanderSwitchOn == false)
				return;

			Cursor				= Cursors.WaitCursor;
			sbStatus.Text		= " Setting Expander Parameters";
			
			try {
				
				comPort.Open		= true;
				cliEnabled			= false;
				
				string			data		= string.Empty;
				StringBuilder	requests	= new StringBuilder();
					
				// Each request is followed by two spaces, and the whole line goes out in one
				// SendAndWait, unlike the paced Put calls in SetExpanderSwitchParameters.
				foreach(string request in expanderSwitchData.BuildAdvRequestParameters()) {
					requests.Append(request + " ");
					requests.Append(" ");
				}
				
				// The newline appended here ends the command line.
				int code	= comPort.SendAndWait(3000, requests.ToString() + "\n", @"%[^%]*%");
				
				if (code >= 0) {
					data = comPort.WaitForLastMatch.ToString();					
					if (data != string.Empty) {						
						MatchCollection		mc = (new Regex(@"[^ ]+")).Matches(data.Trim(new char[]{'%'}));
						
						// If the request code has responded with just one element, it'll be the error code
						if (mc.Count == 1)
						{
							if (mc[0].ToString() != "0")
								ShowFatalErrorMessage("Function response error: " + mc[0].ToString());
						}
						else 
							ShowFatalErrorMessage("Invalid response parameters");						
					}					
				}
				else 
					mnuFileLogoff_Click(null, null);
				
			}
			
			finally {
				Application.DoEvents();
				timerCLIDelay.Enabled = true;
				UpdateStatusBarStatus();
				Cursor				= Cursors.Default;				
			}
		}
		
		
		/// <summary>
		///		Double-click event.  Activates the Edit Screen
		/// </summary>
		public void SwitchView_DoubleClick (Object sender, System.EventArgs e) {
						
			// The flag blocks a second edit while one is running, since DoEvents calls inside the
			// exchanges can let another double-click through.
			if (expanderSwitchView.SelectedIndices.Count > 0 && this.allowSetSwitchParameters == true) {
				this.allowSetSwitchParameters = false;
				try {
					// A write happens only when the edit dialog returns true; the status read that
					// follows refreshes the view with the board's values.
					if (expanderOrSwitch == 0)	{					
						if (expanderSwitchView.EditItemSwitch(expanderSwitchView.SelectedIndices[0])) {
							SetExpanderSwitchParameters();
							GetExpanderSwitchStatus();
						}
					}
					else {					
						if (expanderSwitchView.EditItemExpander(expanderSwitchView.SelectedIndices[0])) {
						
							// Expander edits send the basic and then the advanced parameters
							// before reading status back.
							SetExpanderSwitchParameters();
							SetExpanderSwitchAdvancedParameters();
							GetExpanderSwitchStatus();
						}
					}
				}
				finally {
					// Restored even when an edit or a read throws, so editing stays possible.
					this.allowSetSwitchParameters = true;
				}
			}
		}
		#endregion
		
		
		#region				Context menu
		
		private void ctxmnuSwitchRefresh_Click(object sender, System.EventArgs e)
		{
			// Forwards to the main menu handler with null sender and arguments.
			mnuViewRefresh_Click(null, null);
		}
		
		private void ctxmnuSwitchConfigure_Click(object sender, System.EventArgs e)
		{
			// Forwards to the main menu handler with null sender and arguments.
			mnuConfigureExpanderSwitch_Click(null, null);
		}
		#endregion
		
		
		#region				Statistics
		/// <summary>
		/// Enables or disables the maximum connection time box, the primitive checkboxes and
		/// cbxSelectPrim from counter 1's source. For a source other than Primitive Match or Max
		/// Connection Time, counter 2's source is also checked, so the two handlers must keep the
		/// same rules.
		/// </summary>
		private void Counter1SourceSelectedIndex_Change(object sender, System.EventArgs e) {
			// The primitive filter boxes are enabled only when either counter selects the Primitive
			// Match source.
			if (cbxCounter1Src.SelectedIndex == counterSourcePrimitiveMatch) {
				txtMaxConnTime.Enabled = false;

				chkIsAlignPrim.Enabled = true;
				chkIsAipPrim.Enabled = true;
				chkIsBrdcstPrim.Enabled = true;
				chkIsClosePrim.Enabled = true;
				chkIsNotifyPrim.Enabled = true;
				chkIsOpenPrim.Enabled = true;
				chkIsRrdyPrim.Enabled = true;
				chkIsSataPrim.Enabled = true;
				chkIsOtherPrim.Enabled = true;
				chkIsDonePrim.Enabled = true;
				chkIsNakPrim.Enabled = true;
				// Setting Checked raises CheckedChanged, but only if the box was not already
				// checked.
				chkIsAipPrim.Checked = true;
				cbxSelectPrim.Enabled = true;
			}
			else if (cbxCounter1Src.SelectedIndex == counterSourceMaxConnectionTime) {
				txtMaxConnTime.Enabled = true;

				chkIsAlignPrim.Enabled = false;
				chkIsAipPrim.Enabled = false;
				chkIsBrdcstPrim.Enabled = false;
				chkIsClosePrim.Enabled = false;
				chkIsNotifyPrim.Enabled = false;
				chkIsOpenPrim.Enabled = false;
				chkIsRrdyPrim.Enabled = false;
				chkIsSataPrim.Enabled = false;
				chkIsOtherPrim.Enabled = false;
				chkIsDonePrim.Enabled = false;
				chkIsNakPrim.Enabled = false;
				cbxSelectPrim.Enabled = false;
			}
			else {
				// Neither source needs the time box here; cbxSelectPrim is disabled whatever
				// counter 2 selects.
				txtMaxConnTime.Enabled = false;
				// Counter 2 may still need the primitive filters, so they stay enabled when it
				// selects the Primitive Match source.
				if (cbxCounter2Src.SelectedIndex != counterSourcePrimitiveMatch) {
					chkIsAlignPrim.Enabled = false;
					chkIsAipPrim.Enabled = false;
					chkIsBrdcstPrim.Enabled = false;
					chkIsClosePrim.Enabled = false;
					chkIsNotifyPrim.Enabled = false;
					chkIsOpenPrim.Enabled = false;
					chkIsRrdyPrim.Enabled = false;
					chkIsSataPrim.Enabled = false;
					chkIsOtherPrim.Enabled = false;
					chkIsDonePrim.Enabled = false;
					chkIsNakPrim.Enabled = false;

				}
				else {
					chkIsAlignPrim.Enabled = true;
					chkIsAipPrim.Enabled = true;
					chkIsBrdcstPrim.Enabled = true;
					chkIsClosePrim.Enabled = true;
					chkIsNotifyPrim.Enabled = true;
					chkIsOpenPrim.Enabled = true;
					chkIsRrdyPrim.Enabled = true;
					chkIsSataPrim.Enabled = true;
					chkIsOtherPrim.Enabled = true;
					chkIsDonePrim.Enabled = true;
					chkIsNakPrim.Enabled = true;
				}
				cbxSelectPrim.Enabled = false;
			}
		}	
		
		/// <summary>
		/// Mirrors Counter1SourceSelectedIndex_Change for counter 2, except that a Primitive Match
		/// source on counter 2 leaves cbxSelectPrim disabled.
		/// </summary>
		private void Counter2SourceSelectedIndex_Change(object sender, System.EventArgs e) {
			if (cbxCounter2Src.SelectedIndex == counterSourcePrimitiveMatch) {
				txtMaxConnTime.Enabled = false;
				
				chkIsAlignPrim.Enabled = true;
				chkIsAipPrim.Enabled = true;
				chkIsBrdcstPrim.Enabled = true;
				chkIsClosePrim.Enabled = true;
				chkIsNotifyPrim.Enabled = true;
				chkIsOpenPrim.Enabled = true;
				chkIsRrdyPrim.Enabled = true;
				chkIsSataPrim.Enabled = true;
				chkIsOtherPrim.Enabled = true;
				chkIsDonePrim.Enabled = true;
				chkIsNakPrim.Enabled = true;
				cbxSelectPrim.Enabled = false;
			}
			else  {
				// The maximum connection time box follows counter 1, since only its Max Connection
				// Time source uses it.
				if (cbxCounter1Src.SelectedIndex != counterSourceMaxConnectionTime)
					txtMaxConnTime.Enabled = false;
				else 
					txtMaxConnTime.Enabled = true;

				// When counter 1 uses Primitive Match, the checkboxes and cbxSelectPrim stay
				// enabled even though counter 2 has left it.
				if (cbxCounter1Src.SelectedIndex != counterSourcePrimitiveMatch) {
					chkIsAlignPrim.Enabled = false;
					chkIsAipPrim.Enabled = false;
					chkIsBrdcstPrim.Enabled = false;
					chkIsClosePrim.Enabled = false;
					chkIsNotifyPrim.Enabled = false;
					chkIsOpenPrim.Enabled = false;
					chkIsRrdyPrim.Enabled = false;
					chkIsSataPrim.Enabled = false;
					chkIsOtherPrim.Enabled = false;
					chkIsDonePrim.Enabled = false;
					chkIsNakPrim.Enabled = false;
					cbxSelectPrim.Enabled = false;
				}
				else {
					chkIsAlignPrim.Enabled = true;
					chkIsAipPrim.Enabled = true;
					chkIsBrdcstPrim.Enabled = true;
					chkIsClosePrim.Enabled = true;
					chkIsNotifyPrim.Enabled = true;
					chkIsOpenPrim.Enabled = true;
					chkIsRrdyPrim.Enabled = true;
					chkIsSataPrim.Enabled = true;
					chkIsOtherPrim.Enabled = true;
					chkIsDonePrim.Enabled = true;
					chkIsNakPrim.Enabled = true;
					cbxSelectPrim.Enabled = true;
				}
			}
		}

		/// <summary>
		/// Checking fills cbxSelectPrim with the primitive names of one group; unchecking leaves
		/// the list as it is. The four handlers below follow the same pattern.
		/// </summary>
		private void chkIsAipPrim_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkIsAipPrim.Checked == true) {
				cbxSelectPrim.Enabled = true;
				int index = 0;
				cbxSelectPrim.Items.Clear();
				// Copies strPrim from AIP_INDEX up to, but not including, ALIGN_INDEX; for example
				// a range of 3 gives items 0 to 2. The index constants must ascend from group to
				// group.
				for (int i = this.AIP_INDEX; i < this.ALIGN_INDEX; i++) {
					cbxSelectPrim.Items.Insert(index, this.strPrim[i]);
					index++;
				}
				// Selecting item 0 needs at least one item in the list; on an empty ComboBox this
				// setter throws ArgumentOutOfRangeException.
				cbxSelectPrim.SelectedIndex  = 0;
			}
		}

		private void chkIsAlignPrim_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkIsAlignPrim.Checked == true) {
				cbxSelectPrim.Enabled = true;
				int index = 0;
				cbxSelectPrim.Items.Clear();
				// Uses the range from ALIGN_INDEX up to, but not including, BRDCST_INDEX.
				for (int i = this.ALIGN_INDEX; i < this.BRDCST_INDEX; i++) {
					cbxSelectPrim.Items.Insert(index, this.strPrim[i]);
					index++;
				}
				cbxSelectPrim.SelectedIndex  = 0;
			}			
		}

		private void chkIsBrdcstPrim_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkIsBrdcstPrim.Checked == true) {
				cbxSelectPrim.Enabled = true;
				int index = 0;
				cbxSelectPrim.Items.Clear();
				for (int i = this.BRDCST_INDEX; i < this.CLS_INDEX; i++) {
					cbxSelectPrim.Items.Insert(index, this.strPrim[i]);
					index++;
				}
				cbxSelectPrim.SelectedIndex  = 0;
			}				
		}

		private void chkIsClosePrim_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkIsClosePrim.Checked == true) {
				cbxSelectPrim.Enabled = true;
				int index = 0;
				cbxSelectPrim.Items.Clear();
				// Uses the range from CLS_INDEX up to, but not including, NOTIFY_INDEX; the notify
				// group that follows ends at OPN_INDEX.
				for (int i = this.CLS_INDEX; i < this.NOTIFY_INDEX; i++) {
					cbxSelectPrim.Items.Insert(index, this.strPrim[i]);
					index++;
				}
				cbxSelectPrim.SelectedIndex  = 0;
			}							
		}

		private void chkIsNotifyPrim_CheckedChanged(object sender, System.EventArgs e)
		{
			if (chkIsNotifyPrim.Checked == true) {
				cbxSelectPrim.Enabled = true;
				int index = 0;
				cbxSelectPrim.Items.Clear();
				for (int i = this.NOTIFY_INDEX; i < this.OPN_INDEX; i++) {
					cbxSelectPrim.Items.Insert(index, this.strPrim[i]);
					index++;
				}
				cbxSelectPrim.SelectedIndex  = 0;
			}				
		}
		#endregion						
	}
}
