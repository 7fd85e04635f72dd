/*
 * Drives logon, the status list, the PHY page and the topology tree against Board processes
 * started with different flags: switch firmware, expander products, a firmware revision and a PHY
 * count. Row reads a list row's second column. Edit selects one row and raises the list's
 * double-click; the dialog that opens is answered by a handler, queued through Expect beforehand,
 * which sets one property and accepts. After edits, the tests poll the rows with PumpUntil until
 * the new values appear, because the program updates them only after it has talked to the board.
 */
using System.Collections;
using System.Windows.Forms;
using Xunit;

namespace ExpanderSASSwitch.Tests
{
	/// <summary>
	/// Logon, the status page, the PHY page and the topology, each from the program's start
	/// against the board stand-in.
	/// </summary>
	public class LogonStatusPhyTopologyTests
	{
		private static string Row(ListView view, int row)
		{
			// Returns the text of SubItems[1]; a row index out of range throws.
			return view.Items[row].SubItems[1].Text;
		}

		/// <summary>Double-clicks a row of a list view; the queued handler answers its dialog.</summary>
		private static void Edit(ProgramDriver program, string view, int row, string dialog, DialogHandler handler)
		{
			ListView list = (ListView)program.Get(view);
			foreach (ListViewItem item in list.Items)
				item.Selected = item.Index == row;
			// The handler is queued before the event is raised, because the modal dialog opens
			// inside OnDoubleClick and the Dialogs timer answers it from within that modal loop.
			program.Expect(dialog, handler);
			program.Raise(view, "OnDoubleClick", System.EventArgs.Empty);
			ProgramDriver.Pump(300);
		}

		[Fact]
		public void LogonShowsTheFrontPanelForSwitchFirmwareOnly()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					Control pnlMain = (Control)program.Get("pnlMain");
					program.Logon();
					// Switch firmware puts pnlFront into pnlMain, and logoff below empties pnlMain
					// again.
					Assert.True(pnlMain.Controls.Contains((Control)program.Get("pnlFront")));
					Assert.Equal("SAS Switch Manager", program.Form.Text);
					Assert.False(((MenuItem)program.Get("mnuFileEEprom")).Visible);
					program.Click("mnuFileLogoff");
					Assert.Equal(0, pnlMain.Controls.Count);
					Assert.Equal("Welcome!", program.Form.Text);
				}
				// The second Board starts only after the first has been disposed, because both use
				// the COM1 link.
				using (Board board = new Board("--expander --product 7154"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					Assert.Equal(0, ((Control)program.Get("pnlMain")).Controls.Count);
					Assert.Equal("SAS Product Manager", program.Form.Text);
					Assert.Equal(" Expander Status: Online", ((StatusBarPanel)program.Get("sbStatus")).Text);
					Assert.True(((MenuItem)program.Get("mnuFileEEprom")).Visible);
				}
			});
		}

		[Fact]
		public void StatusRowsViewStyleAndEditsAreReadBackFromTheBoard()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					ListView view = (ListView)program.Get("expanderSwitchView");
					Assert.Equal("5000C500 0000A000", Row(view, 0));
					Assert.Equal("1.20", Row(view, 5));
					Assert.Equal("45", Row(view, 7));

					// Row 8 is edited through frmTemperature and must then read 75.
					Edit(program, "expanderSwitchView", 8, "frmTemperature", delegate(Form dialog)
					{
						((frmTemperature)dialog).Temperature = 75;
						Dialogs.Ok(dialog);
					});
					Assert.True(ProgramDriver.PumpUntil(delegate() { return Row(view, 8) == "75"; }, 5000));

					program.Expect("frmSwitchConfig", delegate(Form dialog)
					{
						((frmSwitchConfig)dialog).FailureTemperature = 95;
						Dialogs.Ok(dialog);
					});
					// The failure temperature set in the switch configuration dialog shows up in
					// row 9.
					program.Click("mnuConfigureSwitch");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return Row(view, 9) == "95"; }, 5000));

					program.Expect("frmSwitchViewSetting", delegate(Form dialog)
					{
						((frmSwitchViewSetting)dialog).SwitchViewStyle = SwitchViewStyle.Indicators;
						Dialogs.Ok(dialog);
					});
					program.Click("mnuSettingsSwitchView");
					IndicatorPanel indicators = (IndicatorPanel)program.Get("indicators");
					// The Indicators style shows the IndicatorPanel and hides the list, yet the
					// list rows are still checked below.
					Assert.True(indicators.Visible);
					Assert.False(view.Visible);

					program.Expect("frmSasAddress", delegate(Form dialog)
					{
						((frmSasAddress)dialog).SasAddressLo = 0xA0A0;
						Dialogs.Ok(dialog);
					});
					((Button)indicators.Controls.Find("btnEditSasAddress", true)[0]).PerformClick();
					Assert.True(ProgramDriver.PumpUntil(delegate() { return Row(view, 0) == "5000C500 0000A0A0"; }, 5000));
					Assert.Equal("5000C500 0000A0A0", indicators.Controls.Find("lblSasAddressValue", true)[0].Text);
				}
				using (Board board = new Board("--expander --product 7154"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					program.Expect("frmExpanderConfig", delegate(Form dialog)
					{
						((frmExpanderConfig)dialog).VendorId = "ACME";
						((frmExpanderConfig)dialog).MaxRouteIndexes = 0x80;
						Dialogs.Ok(dialog);
					});
					program.Click("mnuConfigureSwitch");
					ListView view = (ListView)program.Get("expanderSwitchView");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return Row(view, 9) == "ACME"; }, 5000));
					// 0x80 is shown as four hex digits, "0080".
					Assert.Equal("0080", Row(view, 10));
				}
			});
		}

		[Fact]
		public void PhysAreSelectedAndTheirRowsEditedAndReadBack()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					program.Click("mnuViewPhyStatus");
					PhyView view = (PhyView)program.Get("phyView");
					TreeView tree = (TreeView)program.Get("tvPhyStatus");
					// Selecting tree node 5 loads PHY 5, and the click on pbPhy8 then loads PHY 8
					// and gives its picture box a single border.
					tree.SelectedNode = tree.Nodes[5];
					Assert.True(ProgramDriver.PumpUntil(delegate() { return view.PhyData.PhyIdentifier == 5; }, 5000));
					program.Raise("pbPhy8", "OnClick", System.EventArgs.Empty);
					Assert.True(ProgramDriver.PumpUntil(delegate() { return view.PhyData.PhyIdentifier == 8; }, 5000));
					Assert.Equal(BorderStyle.FixedSingle, ((PictureBox)program.Get("pbPhy8")).BorderStyle);

					Edit(program, "phyView", 1, "frmEnabled", delegate(Form dialog) { ((frmEnabled)dialog).IsEnabled = false; Dialogs.Ok(dialog); });
					Edit(program, "phyView", 5, "frmLinkRate", delegate(Form dialog) { ((frmLinkRate)dialog).LinkRate = LinkRate.Rate_3_0GBPS; Dialogs.Ok(dialog); });
					Edit(program, "phyView", 6, "frmLinkRate", delegate(Form dialog) { ((frmLinkRate)dialog).LinkRate = LinkRate.Rate_1_5GBPS; Dialogs.Ok(dialog); });
					Edit(program, "phyView", 10, "frmTimeout", delegate(Form dialog) { ((frmTimeout)dialog).Timeout = 12; Dialogs.Ok(dialog); });
					Edit(program, "phyView", 11, "frmZones", delegate(Form dialog)
					{
						// A nine-bit zone set with bits 0 and 2 set is expected to show as "0,2"
						// in row 11.
						BitArray zones = new BitArray(9);
						zones[0] = true;
						zones[2] = true;
						((frmZones)dialog).Zones = zones;
						Dialogs.Ok(dialog);
					});
					Edit(program, "phyView", 19, "frmRoutingAttrib", delegate(Form dialog) { ((frmRoutingAttrib)dialog).RoutingAttribute = RoutingAttribute.Table; Dialogs.Ok(dialog); });
					Edit(program, "phyView", 20, "frmRxInvert", delegate(Form dialog) { ((frmRxInvert)dialog).IsRxInvert = true; Dialogs.Ok(dialog); });
					Edit(program, "phyView", 21, "frmTxInvert", delegate(Form dialog) { ((frmTxInvert)dialog).IsTxInvert = true; Dialogs.Ok(dialog); });
					Edit(program, "phyView", 22, "frmSignalLevel", delegate(Form dialog)
					{
						((ComboBox)dialog.Controls.Find("cbxOobDetectThreshold", true)[0]).SelectedIndex = 4;
						Dialogs.Ok(dialog);
					});
					// This waits until row 22 is filled and keepCliTimerRunning is false, so that
					// every write has finished before the rows are read.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return Row(view, 22) != "" && !(bool)program.Get("keepCliTimerRunning"); }, 5000));
					string[] expected = new string[] { "False", "3.0 Gbps", "1.5 Gbps", "12", "0,2", "Table", "True", "True" };
					int[] rows = new int[] { 1, 5, 6, 10, 11, 19, 20, 21 };
					// expected[i] belongs to rows[i]: row 1 must show "False", row 5 "3.0 Gbps",
					// and so on.
					for (int i = 0; i < rows.Length; i++)
						Assert.Equal(expected[i], Row(view, rows[i]));
					// The mask 0x7 keeps bits 0 to 2 of the register, and all three must be set
					// after these edits.
					Assert.Equal(0x7u, view.PhyData.Configuration1RegisterData.Configuration1RegisterValue & 0x7u);
					Assert.Equal(8, view.PhyData.PhyIdentifier);
				}
			});
		}

		[Fact]
		public void ConfigurePhysWritesEverySelectedPhyWithSlewAndDriveLevels()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--expander --product 7154REVC --fw 01.07"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					PhyView view = (PhyView)program.Get("phyView");
					program.Expect("frmPhyConfig", delegate(Form dialog)
					{
						frmPhyConfig config = (frmPhyConfig)dialog;
						CheckedListBox phys = (CheckedListBox)dialog.Controls.Find("clbPhys", true)[0];
						// Items 8 and 9 of clbPhys are checked, so both of those PHYs are written.
						phys.SetItemChecked(8, true);
						phys.SetItemChecked(9, true);
						config.PartialPathwayTimeout = 3;
						config.IsSlew = true;
						config.SasDriveLevel17154REVC = Configuration1RegisterData.value7154REVCDriveLevelAmp4;
						BitArray zones = new BitArray(9);
						zones[1] = true;
						config.Zones = zones;
						Dialogs.Ok(dialog);
					});
					program.Click("mnuConfigurePhys");
					// Waiting for PHY 9, the last one checked, with the CLI timer stopped, allows
					// up to 15 s for both writes.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return view.PhyData.PhyIdentifier == 9 && !(bool)program.Get("keepCliTimerRunning"); }, 15000));
					// Row 10 shows the timeout of 3, row 11 shows "1" for the zone set with only
					// bit 1, and row 26 shows the drive level chosen.
					Assert.Equal("3", Row(view, 10));
					Assert.Equal("1", Row(view, 11));
					Assert.Equal("503 mV", Row(view, 26));
					Assert.Equal(SlewLevel.Slew_ON, view.PhyData.Slew);

					// Row 30 edits the slew, and the selected PHY stays 9.
					Edit(program, "phyView", 30, "frmSlew", delegate(Form dialog) { ((frmSlew)dialog).IsSlew = false; Dialogs.Ok(dialog); });
					Assert.True(ProgramDriver.PumpUntil(delegate() { return view.PhyData.Slew == SlewLevel.Slew_OFF; }, 5000));
					Assert.Equal(9, view.PhyData.PhyIdentifier);
				}
			});
		}

		[Fact]
		public void TopologyListsDevicesWidePortsAndAvailablePhys()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--expander --product 7150 --phys 10"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					program.Click("mnuViewTopology");
					TreeView tree = (TreeView)program.Get("tvTopology");
					// The expander is the root node, and a wide port's PHYs are grouped in one
					// child, "PHYs 0,1,2,3".
					Assert.Equal("Selrovo SAS Expander - 5000C500 0000A000", tree.Nodes[0].Text);
					Assert.Equal("PHYs 0,1,2,3: SAS Initiator - 5000C500 0AB0C000 - 3.0 Gbps", tree.Nodes[0].Nodes[0].Text);
					Assert.StartsWith("PHY 6: Edge Expander", tree.Nodes[0].Nodes[3].Text);
					ListBox available = (ListBox)program.Get("lbAvailablePhys");
					// With 10 PHYs, two are listed as available, and the second is PHY 9.
					Assert.Equal(2, available.Items.Count);
					Assert.Equal("PHY: 9", available.Items[1].ToString());

					// Double-clicking the third child loads PHY 5 and switches to the PHY status
					// tab.
					tree.SelectedNode = tree.Nodes[0].Nodes[2];
					program.Raise("tvTopology", "OnDoubleClick", System.EventArgs.Empty);
					PhyView view = (PhyView)program.Get("phyView");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return view.PhyData.PhyIdentifier == 5; }, 5000));
					Assert.Same(program.Get("pagePhyStatus"), ((TabControl)program.Get("tabControl")).SelectedTab);

					// Double-clicking the second available entry loads PHY 9.
					available.SelectedIndex = 1;
					program.Raise("lbAvailablePhys", "OnDoubleClick", System.EventArgs.Empty);
					Assert.True(ProgramDriver.PumpUntil(delegate() { return view.PhyData.PhyIdentifier == 9; }, 5000));
				}
			});
		}
	}
}
