using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Serialization;
using Xunit;

// The program is one window on one serial line: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ExpanderSASSwitch.Tests
{
	public delegate void TestBody();
	public delegate void DialogHandler(Form dialog);

	/// <summary>
	/// Answers the dialogs that open while it runs: a timer of the test's thread, which also ticks
	/// inside modal loops, hands each new dialog to the handler queued for its type (MessageBoxForm
	/// for a message box), and closes an unexpected modal one with Cancel (a message box with OK).
	/// </summary>
	public class Dialogs : IDisposable
	{
		/// <summary>Every dialog seen, as "type|caption|message".</summary>
		public ArrayList Seen = new ArrayList();
		public Form Ignore = null;
		private ArrayList expectedTypes = new ArrayList();
		private ArrayList expectedHandlers = new ArrayList();
		private ArrayList handled = new ArrayList();
		private System.Windows.Forms.Timer timer;

		public Dialogs()
		{
			timer = new System.Windows.Forms.Timer();
			timer.Interval = 100;
			timer.Tick += new EventHandler(Answer);
			timer.Start();
		}

		public void Dispose()
		{
			timer.Stop();
			timer.Dispose();
		}

		/// <summary>The next dialog of that type goes to the handler.</summary>
		public void Expect(string typeName, DialogHandler handler)
		{
			expectedTypes.Add(typeName);
			expectedHandlers.Add(handler);
		}

		/// <summary>Queues a dialog that is answered with its OK (accept) button.</summary>
		public void ExpectOk(string typeName)
		{
			Expect(typeName, new DialogHandler(Ok));
		}

		public static void Ok(Form dialog)
		{
			if (dialog.AcceptButton != null)
				dialog.AcceptButton.PerformClick();
			else
				dialog.DialogResult = DialogResult.OK;
		}

		public int Count(string typeName)
		{
			int count = 0;
			foreach (string seen in Seen)
				if (seen.StartsWith(typeName + "|"))
					count++;
			return count;
		}

		public string Last(string typeName)
		{
			for (int i = Seen.Count - 1; i >= 0; i--)
				if (((string)Seen[i]).StartsWith(typeName + "|"))
					return (string)Seen[i];
			return null;
		}

		private void Answer(object sender, EventArgs e)
		{
			Form[] open = new Form[Application.OpenForms.Count];
			((ICollection)Application.OpenForms).CopyTo(open, 0);
			foreach (Form dialog in open)
			{
				if (dialog == Ignore || !dialog.Visible || handled.Contains(dialog))
					continue;
				handled.Add(dialog);
				string type = dialog.GetType().Name;
				FieldInfo text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
				Seen.Add(type + "|" + dialog.Text + "|" + (text == null ? "" : text.GetValue(dialog)));
				int index = expectedTypes.IndexOf(type);
				if (index >= 0)
				{
					DialogHandler handler = (DialogHandler)expectedHandlers[index];
					expectedTypes.RemoveAt(index);
					expectedHandlers.RemoveAt(index);
					handler(dialog);
				}
				else if (dialog.Modal)
					dialog.DialogResult = type == "MessageBoxForm" ? DialogResult.OK : DialogResult.Cancel;
			}
		}
	}

	/// <summary>
	/// Starts the program's main form as the program does (frmMain, Show, Load) and drives menus,
	/// controls and handlers by their field and method names.
	/// </summary>
	public class ProgramDriver : IDisposable
	{
		public static string Folder = AppDomain.CurrentDomain.BaseDirectory;
		public frmMain Form;
		public Dialogs Dialogs;

		private static Thread uiThread = null;
		private static TestBody uiBody = null;
		private static Exception uiFailure = null;
		private static AutoResetEvent uiStart = new AutoResetEvent(false);
		private static AutoResetEvent uiDone = new AutoResetEvent(false);

		/// <summary>
		/// Runs a test body on the one STA thread that all tests share, as the program has one UI
		/// thread (Mono posts every form's synchronization context to the thread that made the
		/// first one), and rethrows what the body threw.
		/// </summary>
		public static void Run(TestBody body)
		{
			if (uiThread == null)
			{
				uiThread = new Thread(new ThreadStart(RunBodies));
				uiThread.IsBackground = true;
				uiThread.SetApartmentState(ApartmentState.STA);
				uiThread.Start();
			}
			uiBody = body;
			uiStart.Set();
			uiDone.WaitOne();
			if (uiFailure != null)
				throw new Exception(uiFailure.GetType().Name + ": " + uiFailure.Message + "\n" + uiFailure.StackTrace, uiFailure);
		}

		private static void RunBodies()
		{
			while (true)
			{
				uiStart.WaitOne();
				uiFailure = null;
				try
				{
					uiBody();
				}
				catch (Exception e)
				{
					uiFailure = e;
				}
				uiDone.Set();
			}
		}

		/// <summary>
		/// firstStart removes Settings.xml; otherwise Settings.xml names COM1, as a confirmed options
		/// dialog leaves it. The event log starts empty.
		/// </summary>
		public ProgramDriver(bool firstStart) : this(firstStart, new Dialogs())
		{
		}

		/// <summary>With dialogs made beforehand, for what the start itself shows.</summary>
		public ProgramDriver(bool firstStart, Dialogs dialogs)
		{
			Environment.CurrentDirectory = Folder;
			File.Delete(Path.Combine(Folder, "EventLog.txt"));
			if (firstStart)
				File.Delete(Path.Combine(Folder, "Settings.xml"));
			else
			{
				Options options = new Options();
				options.ComNumber = 1;
				XmlSerializer s = new XmlSerializer(typeof(Options));
				using (StreamWriter writer = new StreamWriter(Path.Combine(Folder, "Settings.xml")))
					s.Serialize(writer, options);
			}
			Dialogs = dialogs;
			Start();
		}

		/// <summary>Starts the form again, as the next start of the program.</summary>
		public void Start()
		{
			Form = new frmMain();
			Dialogs.Ignore = Form;
			Form.Show();
			Pump(300);
		}

		public void Close()
		{
			if (!Form.IsDisposed)
			{
				Form.Close();
				Form.Dispose();
			}
			Pump(100);
		}

		public void Dispose()
		{
			try
			{
				Close();
			}
			finally
			{
				Dialogs.Dispose();
			}
		}

		public void Expect(string typeName, DialogHandler handler)
		{
			Dialogs.Expect(typeName, handler);
		}

		public void ExpectOk(string typeName)
		{
			Dialogs.ExpectOk(typeName);
		}

		/// <summary>Lets the form's timers, events and dialogs run for the given time.</summary>
		public static void Pump(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>Pumps until the condition holds or the time is up; returns the condition.</summary>
		public static bool PumpUntil(Condition condition, int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				Application.DoEvents();
				Thread.Sleep(10);
			}
			return true;
		}

		public delegate bool Condition();

		public object Get(string field)
		{
			return typeof(frmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Form);
		}

		public void Set(string field, object value)
		{
			typeof(frmMain).GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).SetValue(Form, value);
		}

		public object Call(string method, params object[] arguments)
		{
			return typeof(frmMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(Form, arguments);
		}

		/// <summary>Clicks a menu item of the form through its wired Click event.</summary>
		public void Click(string menuItem)
		{
			((MenuItem)Get(menuItem)).PerformClick();
			Pump(200);
		}

		/// <summary>Raises an event of a control or component field as the control itself would.</summary>
		public void Raise(string field, string onMethod, EventArgs e)
		{
			object target = Get(field);
			target.GetType().GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, new object[] { e });
		}

		public void Logon()
		{
			Click("mnuFileLogon");
			Assert.True(PumpUntil(delegate() { return ((MenuItem)Get("mnuFileLogoff")).Enabled && !(bool)Get("keepCliTimerRunning"); }, 20000), "logon");
			Pump(400);
		}

		/// <summary>Types text on the CLI tab, a key press at a time.</summary>
		public void Type(string text)
		{
			foreach (char c in text)
			{
				Raise("txtCLI", "OnKeyPress", new KeyPressEventArgs(c));
				Pump(20);
			}
		}

		public static string Top
		{
			get
			{
				DirectoryInfo folder = new DirectoryInfo(Folder);
				while (!Directory.Exists(Path.Combine(folder.FullName, "stubs")))
					folder = folder.Parent;
				return folder.FullName;
			}
		}
	}

	/// <summary>
	/// The board stand-in of stubs/ behind socat, linked as COM1 (or the port named) in the test
	/// folder.
	/// </summary>
	public class Board : IDisposable
	{
		private Process socat;
		private string port = "COM1";

		public Board(string arguments) : this("COM1", arguments)
		{
		}

		public Board(string port, string arguments)
		{
			this.port = port;
			string exe = Path.Combine(ProgramDriver.Top, "stubs/BoardStandIn/bin/BoardStandIn.exe");
			Start("PTY,link=" + port + ",rawer \"EXEC:mono " + exe + " " + arguments + "\"");
		}

		protected Board()
		{
		}

		protected void Start(string socatArguments)
		{
			string link = Path.Combine(ProgramDriver.Folder, port);
			File.Delete(link);
			ProcessStartInfo info = new ProcessStartInfo("socat", socatArguments);
			info.WorkingDirectory = ProgramDriver.Folder;
			info.UseShellExecute = false;
			socat = Process.Start(info);
			DateTime end = DateTime.Now.AddSeconds(5);
			while (!File.Exists(link) && DateTime.Now < end)
				Thread.Sleep(20);
			Thread.Sleep(300);
		}

		public virtual void Dispose()
		{
			if (!socat.HasExited)
			{
				socat.Kill();
				socat.WaitForExit();
			}
			File.Delete(Path.Combine(ProgramDriver.Folder, port));
		}
	}

	/// <summary>
	/// A board that the test plays itself: socat links a pty pair as COM1 and BOARD, and each
	/// request line read on BOARD gets the reply the test gave for it, or none.
	/// </summary>
	public class ScriptedBoard : Board
	{
		private SerialPort port;
		private Hashtable replies = new Hashtable();
		private Thread reader;
		public ArrayList Requests = ArrayList.Synchronized(new ArrayList());

		public ScriptedBoard()
		{
			File.Delete(Path.Combine(ProgramDriver.Folder, "BOARD"));
			Start("PTY,link=COM1,rawer PTY,link=BOARD,rawer");
			port = new SerialPort(Path.Combine(ProgramDriver.Folder, "BOARD"));
			port.ReadTimeout = 100;
			port.Open();
			reader = new Thread(new ThreadStart(ReadRequests));
			reader.IsBackground = true;
			reader.Start();
		}

		/// <summary>
		/// The reply to a request line, named whole ("GUI 3 00") or by its command ("GUI 2"); a null
		/// reply leaves the request unanswered.
		/// </summary>
		public void Reply(string request, string reply)
		{
			lock (replies)
				replies[request] = reply;
		}

		public void Send(string text)
		{
			port.Write(text);
		}

		private void ReadRequests()
		{
			StringBuilder line = new StringBuilder();
			while (port != null && port.IsOpen)
			{
				int b;
				try
				{
					b = port.ReadByte();
				}
				catch (TimeoutException)
				{
					continue;
				}
				catch
				{
					return;
				}
				if (b != '\n')
				{
					line.Append((char)b);
					continue;
				}
				string request = line.ToString().Trim();
				line.Length = 0;
				Requests.Add(request);
				string reply;
				string[] words = request.Split(' ');
				lock (replies)
					reply = (string)(replies.ContainsKey(request) || words.Length < 2 ? replies[request] : replies[words[0] + " " + words[1]]);
				if (reply != null)
					port.Write(reply);
			}
		}

		public override void Dispose()
		{
			SerialPort open = port;
			port = null;
			open.Close();
			base.Dispose();
			File.Delete(Path.Combine(ProgramDriver.Folder, "BOARD"));
		}
	}
}
