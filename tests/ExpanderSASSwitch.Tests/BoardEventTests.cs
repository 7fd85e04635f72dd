/*
 * Drives the whole application through ProgramDriver against a Board or ScriptedBoard and checks
 * the results in the form's controls, fetched by name with program.Get. Each test runs inside
 * ProgramDriver.Run, logs on, provokes an event or menu action, then pumps messages until a
 * condition holds or a timeout passes. LastEvent reads the event list for most of these checks.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ExpanderSASSwitch.Tests
{
	/// <summary>
	/// The board's events, raised from the stand-in's console on the CLI tab, a second logon, and
	/// loading a configuration file before a topology scan.
	/// </summary>
	public class BoardEventTests
	{
		/// <summary>
		/// Returns an empty string instead of throwing while the list has no rows, so it can be
		/// polled and used as an assertion message; otherwise it joins the newest row's second and
		/// third columns, giving for example "PHY 9: Ready, Link Enabled".
		/// </summary>
		private static string LastEvent(ProgramDriver program)
		{
			ListView events = (ListView)program.Get("lvEvents");
			if (events.Items.Count == 0)
				return "";
			ListViewItem last = events.Items[events.Items.Count - 1];
			return last.SubItems[1].Text + ": " + last.SubItems[2].Text;
		}

		[Fact]
		public void PhyEventReachesWndProcIsLoggedAndRefreshesThatPhy()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					program.Type("link 9 up\r");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return LastEvent(program) == "PHY 9: Ready, Link Enabled"; }, 5000), LastEvent(program));
					PhyView phyView = (PhyView)program.Get("phyView");
					// The PHY view is refreshed apart from the log entry, so it is polled
					// separately instead of read at once.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return phyView.PhyData.PhyIdentifier == 9; }, 5000));
					Assert.Equal(AttachedDeviceType.EndDevice, phyView.PhyData.AttachedDeviceType);
					Assert.Same(program.Get("pageEvents"), ((TabControl)program.Get("tabControl")).SelectedTab);
					// The event is also appended to EventLog.txt in the driver's folder, with #
					// between its two fields.
					Assert.Contains("PHY 9#Ready, Link Enabled", File.ReadAllText(Path.Combine(ProgramDriver.Folder, "EventLog.txt")));
				}
			});
		}

		[Fact]
		public void EventFramesAndTerminalTextInOneChunkAreAllHandled()
		{
			ProgramDriver.Run(delegate()
			{
				using (ScriptedBoard board = ReplyParsingTests.SwitchBoard())
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					// One write carries two %-delimited frames with CLI text between them, and
					// every piece must be routed: the text to the CLI box and each frame to the
					// event list.
					board.Send("%12 0Z 03%done\n%11 2%");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return LastEvent(program) == "Switch: Warning Temperature Threshold Reached"; }, 5000), LastEvent(program));
					ListView events = (ListView)program.Get("lvEvents");
					// The first frame lands one row before the last and is logged as an unknown
					// status code.
					Assert.Equal(": Unknown status code: -1", events.Items[events.Items.Count - 2].SubItems[2].Text);
					Assert.Contains("done", ((TextBox)program.Get("txtCLI")).Text);
				}
			});
		}

		[Fact]
		public void TemperatureEventsAreLoggedAndRebootLogsOff()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					program.Type("temp 95\r");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return LastEvent(program) == "Switch: Failure Temperature Threshold Reached"; }, 5000), LastEvent(program));
					program.Type("reboot\r");
					// Once the reboot event ends the session, the Logoff menu item is disabled.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return !((MenuItem)program.Get("mnuFileLogoff")).Enabled; }, 5000));
					ListView events = (ListView)program.Get("lvEvents");
					string texts = "";
					// Each text is followed by a bar, so the checks below match only whole entries
					// that have another entry before them.
					foreach (ListViewItem item in events.Items)
						texts += item.SubItems[2].Text + "|";
					Assert.Contains("|Warning Temperature Threshold Reached|", texts);
					Assert.Contains("|Expander Reboot|", texts);
					Assert.Equal("Logoff", events.Items[events.Items.Count - 1].SubItems[1].Text);
				}
			});
		}

		[Fact]
		public void SecondLogonLeavesOneConfigureHandler()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					program.Click("mnuFileLogoff");
					program.Logon();
					program.Click("mnuConfigureSwitch");
					// Gives a duplicate handler time to open a second dialog before counting.
					ProgramDriver.Pump(500);
					Assert.Equal(1, program.Dialogs.Count("frmSwitchConfig"));
				}
			});
		}

		[Fact]
		public void LoadFromFileThenTopologyScanReadsEveryPhy()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--expander --product 7154 --phys 12"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					// Saving first gives the load step a file to read.
					program.Click("mnuFileSave");
					program.Click("mnuFileLoad");
					program.Click("mnuViewTopology");
					program.Click("mnuViewRefresh");
					// The scan is finished once keepCliTimerRunning turns false; the long timeout
					// allows for reading each PHY in turn.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return !(bool)program.Get("keepCliTimerRunning"); }, 20000));
					Assert.Equal(4, ((ListBox)program.Get("lbAvailablePhys")).Items.Count);
					Assert.Equal(5, ((TreeView)program.Get("tvTopology")).Nodes[0].Nodes.Count);
					// A nonzero entry is a PHY still pending.
					foreach (int pending in (int[])program.Get("expanderSwitchPhyOptions"))
						Assert.Equal(0, pending);
				}
			});
		}
	}
}
