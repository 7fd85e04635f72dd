/*
 * Four xUnit tests log on to a Board started as an expander with product 7154. They drive the
 * statistics, PHY display, BIST and EEPROM/configuration features, reading the program's controls
 * through program.Get. Small helpers switch the main tab, reread PHY 7 by moving the tree
 * selection away and back, and build handlers that choose a PHY in a dialog. Each dialog handler
 * is queued with Expect before the click that opens the dialog.
 */
using System.Collections;
using System.IO;
using System.Windows.Forms;
using BriviNix.TransPort;
using Xunit;

namespace ExpanderSASSwitch.Tests
{
	/// <summary>
	/// Statistics, PHY display, BIST and the expander's EEPROM and configuration file, each run
	/// from the logon against the board stand-in as a 7154 expander (PHY 7 makes errors).
	/// </summary>
	public class StatisticsBistEepromTests
	{
		/// <summary>
		/// Controls.Find searches nested controls too; taking [0] throws IndexOutOfRangeException
		/// when no control has the name.
		/// </summary>
		private static Control Find(Form dialog, string name)
		{
			return dialog.Controls.Find(name, true)[0];
		}

		/// <summary>
		/// After selecting the tab it pumps for 100, so the change is handled before the caller
		/// reads the page.
		/// </summary>
		private static void Show(ProgramDriver program, string page)
		{
			((TabControl)program.Get("tabControl")).SelectedTab = (TabPage)program.Get(page);
			ProgramDriver.Pump(100);
		}

		/// <summary>Selects another PHY and then PHY 7 again, so the open page reads PHY 7 afresh.</summary>
		private static void ReadPhy7Again(ProgramDriver program)
		{
			TreeView tree = (TreeView)program.Get("tvPhyStatistics");
			// Node 0 is selected first because setting SelectedNode to the node already selected
			// would not select it again.
			tree.SelectedNode = tree.Nodes[0];
			tree.SelectedNode = tree.Nodes[7];
			ProgramDriver.Pump(100);
		}

		/// <summary>
		/// In the BIST test, index 12 leads to a status naming All PHYs, one past the twelve rows
		/// the PHY display lists.
		/// </summary>
		private static DialogHandler PickPhy(int index)
		{
			return delegate(Form dialog)
			{
				((ComboBox)Find(dialog, "cbxPhy")).SelectedIndex = index;
				Dialogs.Ok(dialog);
			};
		}

		[Fact]
		public void StatisticsShowSetAndResetTheCountersOfAPhy()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--expander --product 7154"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					Show(program, "pageStatistics");
					TreeView tree = (TreeView)program.Get("tvPhyStatistics");
					tree.SelectedNode = tree.Nodes[7];
					PhyStatisticsView phy = (PhyStatisticsView)program.Get("phystatisticsView");
					// On this board PHY 7 starts with 2 loss-of-dword-sync events and 1 PHY reset
					// problem; after Configure > Statistics both must read 0.
					Assert.Equal(2u, phy.LossOfDwordSyncCount);
					Assert.Equal(1u, phy.PhyResetProblemCount);
					Button ok = (Button)program.Get("btnOk");
					// The OK button must lie fully inside the right panel's client area, not cut
					// off.
					Assert.True(((Panel)program.Get("panelStatisticsRight")).ClientRectangle.Contains(ok.Bounds), "OK on screen");

					// link counters: counter 1 counts the primitive CLOSE (Normal)
					TabControl pages = (TabControl)program.Get("tabControl1");
					pages.SelectedTab = (TabPage)program.Get("linkStatTabPage");
					ComboBox source1 = (ComboBox)program.Get("cbxCounter1Src");
					source1.SelectedIndex = 14;
					((RadioButton)program.Get("chkIsClosePrim")).Checked = true;
					ComboBox primitive = (ComboBox)program.Get("cbxSelectPrim");
					// Item 1 of the primitive list is the one whose text reads "Close (Normal)" on
					// the reread below.
					primitive.SelectedIndex = 1;
					ok.PerformClick();
					ReadPhy7Again(program);
					Assert.Equal(14, source1.SelectedIndex);
					Assert.True(((RadioButton)program.Get("chkIsClosePrim")).Checked);
					Assert.Equal("Close (Normal)", primitive.Text);

					// counter 1 measures the maximum connection time
					TextBox time = (TextBox)program.Get("txtMaxConnTime");
					source1.SelectedIndex = 15;
					time.Text = "000003E8";
					ok.PerformClick();
					// The box is cleared before the reread, so the next check proves the value
					// came back from PHY 7 and was not left over.
					time.Text = "";
					ReadPhy7Again(program);
					Assert.Equal(15, source1.SelectedIndex);
					Assert.Equal("000003E8", time.Text);

					// PCM counter source
					pages.SelectedTab = (TabPage)program.Get("pcmStatTabPage");
					Label badOpen = (Label)program.Get("lblPcmBadOpenCnt");
					// The PCM bad-open count starts at 00000001 and must read 00000000 after the
					// reset below.
					Assert.Equal("00000001", badOpen.Text);
					((ComboBox)program.Get("cbxPcmCounterSrc")).SelectedIndex = 4;
					ok.PerformClick();
					ReadPhy7Again(program);
					Assert.Equal(4, ((ComboBox)program.Get("cbxPcmCounterSrc")).SelectedIndex);

					// Configure > Statistics resets every counter group of PHY 7
					program.Expect("frmStatConfig", delegate(Form dialog)
					{
						((CheckedListBox)Find(dialog, "clbPhys")).SetItemChecked(7, true);
						Dialogs.Ok(dialog);
					});
					program.Click("mnuConfigureStatistics");
					ReadPhy7Again(program);
					Assert.Equal("00000000", badOpen.Text);
					pages.SelectedTab = (TabPage)program.Get("phyStatTabPage");
					Assert.Equal(0u, phy.LossOfDwordSyncCount);
					Assert.Equal(0u, phy.PhyResetProblemCount);
					// PumpUntil polls cliEnabled for up to 3000 and fails the test if it never
					// turns true; no message box may have appeared either.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return (bool)program.Get("cliEnabled"); }, 3000), "CLI back on");
					Assert.Equal(0, program.Dialogs.Count("MessageBoxForm"));
				}
			});
		}

		[Fact]
		public void PhyDisplayListsEveryPhyOfTheBoard()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--expander --product 7154"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					Show(program, "pagePhyDisplay");
					ListView list = (ListView)program.Get("lvPhyDisplay");
					// Row 7's first seven columns are joined with spaces for one comparison, while
					// column 7 only has to be non-zero and column 8 must equal a 16-hex-digit
					// value.
					Assert.Equal(12, list.Items.Count);
					ListViewItem.ListViewSubItemCollection phy7 = list.Items[7].SubItems;
					Assert.Equal("7 1 1 0 1 1 1.5", phy7[0].Text + " " + phy7[1].Text + " " + phy7[2].Text + " " + phy7[3].Text + " " + phy7[4].Text + " " + phy7[5].Text + " " + phy7[6].Text);
					Assert.NotEqual("0", phy7[7].Text);
					Assert.Equal("5000C5001ABC0070", phy7[8].Text);
					Assert.Equal("0 -", list.Items[8].SubItems[2].Text + " " + list.Items[8].SubItems[6].Text);
				}
			});
		}

		[Fact]
		public void BistTransmitsReceivesLoopsBackAndResets()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--expander --product 7154"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					// Two transmit runs follow, one for PHY 3 and one for index 12; each run
					// queues its pattern and transmit handlers before clicking mnuBistTx.
					program.Expect("frmBistPattern", PickPhy(3));
					program.ExpectOk("frmBistTransmit");
					program.Click("mnuBistTx");
					program.Expect("frmBistPattern", PickPhy(12));
					string allPhysStatus = null;
					program.Expect("frmBistTransmit", delegate(Form dialog)
					{
						// The status bar is read while the second transmit dialog is open; the
						// expected text keeps its leading space.
						allPhysStatus = ((StatusBarPanel)program.Get("sbStatus")).Text;
						Dialogs.Ok(dialog);
					});
					program.Click("mnuBistTx");
					Assert.Equal(2, program.Dialogs.Count("frmBistTransmit"));
					Assert.Equal(" Sending Transmit BIST pattern request for All PHYs", allPhysStatus);

					// 100 s: the noisy PHY's error count grows with the duration
					program.Expect("frmBistDuration", delegate(Form dialog)
					{
						((NumericUpDown)Find(dialog, "numDuration")).Value = 100;
						Dialogs.Ok(dialog);
					});
					program.Click("mnuBistDuration");

					// Results are collected in the order the result dialogs appear;
					// ToArray(typeof(string)) gives the string[] that string.Join needs.
					ArrayList results = new ArrayList();
					DialogHandler result = delegate(Form dialog)
					{
						results.Add(Find(dialog, "lblBistResult").Text + " " + Find(dialog, "lblBistErrorCount").Text);
						Dialogs.Ok(dialog);
					};
					program.Expect("frmBistPattern", PickPhy(3));
					program.Expect("frmBistResult", result);
					program.Click("mnuBistRx");
					program.Expect("frmBistPattern", PickPhy(7));
					program.Expect("frmBistResult", result);
					program.Click("mnuBistLoopback");
					// Receive on PHY 3 must pass with 0 errors, while loopback on the noisy PHY 7
					// fails with 160 after the 100 s duration.
					Assert.Equal("PASS 0|FAIL 160", string.Join("|", (string[])results.ToArray(typeof(string))));

					program.Expect("frmBistPhy", PickPhy(3));
					program.Click("mnuBistReset");
					Assert.Equal(1, program.Dialogs.Count("frmBistPhy"));
					Assert.Equal(0, program.Dialogs.Count("MessageBoxForm"));
					// After the reset the Logoff menu item must still be enabled, and no message
					// box may have appeared.
					Assert.True(((MenuItem)program.Get("mnuFileLogoff")).Enabled);
				}
			});
		}

		[Fact]
		public void ExpanderSavesToEepromAndLoadsItsConfigurationFile()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--expander --product 7154"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					string file = Path.Combine(ProgramDriver.Folder, "SettingsExp.xml");
					// The file is deleted first so the check below reads a copy written in this
					// run; File.Delete does not throw when the file is missing.
					File.Delete(file);
					program.Logon();
					program.Click("mnuFileEEprom");
					// The expected message text is matched as a substring, together with its
					// leading "|".
					Assert.Contains("|Saved Configuration to EEPROM", program.Dialogs.Last("MessageBoxForm"));
					program.Click("mnuFileClrEEprom");
					Assert.Contains("|EEPROM Cleared", program.Dialogs.Last("MessageBoxForm"));

					program.Click("mnuFileSave");
					Assert.Contains("<VendorId>SELROVO</VendorId>", File.ReadAllText(file));

					// someone sets Rx invert on PHY 5 of the board
					ComPort port = (ComPort)program.Get("comPort");
					// A raw GUI 4 command is sent straight to the port, outside the menus; a
					// negative result from SendAndWait means no matching reply came.
					Assert.True(port.SendAndWait(3000, "GUI 4 05 1 8 9 7 00000001 0 00005532 0 1 0\n", "%[^%]*%") >= 0, "GUI 4 sent");
					Show(program, "pagePhyStatus");
					TreeView tree = (TreeView)program.Get("tvPhyStatus");
					// Selecting node 5 and pumping makes phyView show PHY 5.
					tree.SelectedNode = tree.Nodes[5];
					ProgramDriver.Pump(100);
					PhyView view = (PhyView)program.Get("phyView");
					Assert.True(view.PhyData.PhyRxInvert, "Rx invert set");

					// The file was saved before Rx invert was set, so loading it must clear the
					// flag again, and GetPhyStatus for PHY 5 must return a value.
					program.Click("mnuFileLoad");
					Assert.Contains("|Configuration loaded from", program.Dialogs.Last("MessageBoxForm"));
					Assert.NotNull(program.Call("GetPhyStatus", 5));
					Assert.False(view.PhyData.PhyRxInvert);
				}
			});
		}
	}
}
