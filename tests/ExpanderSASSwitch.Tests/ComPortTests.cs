/*
 * Opens ComPort on port 1 while a ScriptedBoard replies or sends unprompted on the other end. The
 * tests cover a framed request and reply, the timeout path, unrequested data arriving through
 * DataAvail, and detecting which port numbers exist.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Threading;
using BriviNix.TransPort;
using Xunit;

namespace ExpanderSASSwitch.Tests
{
	/// <summary>
	/// The serial port class over a socat pty pair, the test playing the board.
	/// </summary>
	public class ComPortTests
	{
		[Fact]
		public void SendAndWaitReturnsTheFramedReplyOrTimesOut()
		{
			ProgramDriver.Run(delegate()
			{
				using (ScriptedBoard board = new ScriptedBoard())
				using (Container components = new Container())
				{
					board.Reply("GUI 0 1", "%0 1%");
					ComPort port = new ComPort(components);
					port.ComNumber = 1;
					port.Open = true;

					// A non-negative result means the pattern matched before the timeout; the
					// matched frame is then in WaitForLastMatch.
					Assert.True(port.SendAndWait(3000, "GUI 0 1\n", "%[^%]*%") >= 0);
					Assert.Equal("%0 1%", port.WaitForLastMatch.Value);

					DateTime start = DateTime.Now;
					// No reply is scripted for this command, so the call must return negative, and
					// only after close to the full 500 ms; the 450 ms bound leaves room for timer
					// granularity.
					Assert.True(port.SendAndWait(500, "GUI 1\n", "%[^%]*%") < 0);
					Assert.True((DateTime.Now - start).TotalMilliseconds >= 450);
				}
			});
		}

		[Fact]
		public void UnaskedBytesReachDataAvailOnTheOwnersThread()
		{
			ProgramDriver.Run(delegate()
			{
				using (ScriptedBoard board = new ScriptedBoard())
				using (Container components = new Container())
				{
					// a form installs the thread's synchronization context, as frmMain does
					System.Windows.Forms.Form owner = new System.Windows.Forms.Form();
					ComPort port = new ComPort(components);
					StringBuilder received = new StringBuilder();
					int thread = -1;
					// The handler records its thread, so the test can show that the data was
					// delivered on this thread and not on another.
					port.DataAvail += delegate(object sender, DataAvailEventArgs e)
					{
						received.Append(Encoding.ASCII.GetString(e.Data()));
						thread = Thread.CurrentThread.ManagedThreadId;
					};
					port.ComNumber = 1;
					port.Open = true;
					board.Send("hello");
					// The result is ignored so that the assertion below reports the text actually
					// received.
					ProgramDriver.PumpUntil(delegate() { return received.ToString() == "hello"; }, 3000);
					Assert.Equal("hello", received.ToString());
					Assert.Equal(Thread.CurrentThread.ManagedThreadId, thread);
					owner.Dispose();
				}
			});
		}

		[Fact]
		public void PortInstalledTellsLinkedPortsFromMissingOnes()
		{
			ProgramDriver.Run(delegate()
			{
				using (ScriptedBoard board = new ScriptedBoard())
				using (Container components = new Container())
				{
					ComPort port = new ComPort(components);
					// Port 1 is the one the board links; port 2 has nothing behind it.
					Assert.True(port.PortInstalled(1));
					Assert.False(port.PortInstalled(2));
				}
			});
		}
	}
}
