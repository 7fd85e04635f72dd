/*
 * Plays the board through ScriptedBoard: SwitchBoard registers the replies that logon asks for,
 * and each test overrides one request before or after logon. A GUI 1 reply with fewer words brings
 * "Incompatible Firmware Revision" yet logon holds and PhysicalPhyCount stays 0. "%1%" to GUI 2
 * brings "Function response error: 1", a logoff and a GUI 0 0 request. A null GUI 1 reply logs off
 * with no message box.
 */
using System.Windows.Forms;
using Xunit;

namespace ExpanderSASSwitch.Tests
{
	/// <summary>
	/// The branches of the reply parsing that every request rests on, with the test playing the board:
	/// a reply of the wrong length, a non-zero result and no reply at all.
	/// </summary>
	public class ReplyParsingTests
	{
		private const string SwitchStatus = "%0 7150 01.05 01 5000C500 00000012 0 5000C500 00000013 77 B2 2D 50 5A%";
		private const string FreePhy = "%0 00 1 0 0 00000000 00000000 8 9 8 9 0 7 1 0 0 0 0 0 0 0 0 00000000 0 0%";

		internal static ScriptedBoard SwitchBoard()
		{
			ScriptedBoard board = new ScriptedBoard();
			// "GUI 1" matches any request whose first two words are GUI 1, while "GUI 0 1" and
			// "GUI 3 00" match only that exact line, so "GUI 3 05" would look up "GUI 3", which is
			// not set, and stay unanswered.
			board.Reply("GUI 0 1", "%0 0%");
			board.Reply("GUI 1", SwitchStatus);
			board.Reply("GUI 3 00", FreePhy);
			return board;
		}

		private static bool LoggedOn(ProgramDriver program)
		{
			return ((MenuItem)program.Get("mnuFileLogoff")).Enabled;
		}

		[Fact]
		public void StatusOfTheWrongLengthIsReportedAsIncompatibleFirmware()
		{
			ProgramDriver.Run(delegate()
			{
				using (ScriptedBoard board = SwitchBoard())
				using (ProgramDriver program = new ProgramDriver(false))
				{
					board.Reply("GUI 1", "%0 7150 01.05 01 5000C500 00000012%");
					program.Logon();
					Assert.Contains("Incompatible Firmware Revision", program.Dialogs.Last("MessageBoxForm"));
					Assert.True(LoggedOn(program));
					Assert.Equal(0, ((ExpanderSwitchData)program.Get("expanderSwitchData")).PhysicalPhyCount);
				}
			});
		}

		[Fact]
		public void NonZeroResultIsAFatalErrorThatLogsOff()
		{
			ProgramDriver.Run(delegate()
			{
				using (ScriptedBoard board = SwitchBoard())
				using (ProgramDriver program = new ProgramDriver(false))
				{
					board.Reply("GUI 2", "%1%");
					program.Logon();
					program.ExpectOk("frmSwitchConfig");
					program.Click("mnuConfigureSwitch");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return !LoggedOn(program); }, 5000));
					Assert.Contains("Function response error: 1", program.Dialogs.Last("MessageBoxForm"));
					Assert.True(board.Requests.Contains("GUI 0 0"));
				}
			});
		}

		[Fact]
		public void NoReplyWithinTheTimeoutLogsOff()
		{
			ProgramDriver.Run(delegate()
			{
				using (ScriptedBoard board = SwitchBoard())
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Logon();
					board.Reply("GUI 1", null);
					program.Click("mnuViewRefresh");
					// The 6 s wait covers the program's reply timeout, after which it logs off.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return !LoggedOn(program); }, 6000));
					Assert.Null(program.Dialogs.Last("MessageBoxForm"));
				}
			});
		}
	}
}
