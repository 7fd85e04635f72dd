/*
 * Drives the main form through the event log menu, the CLI tab's context menu, Help ▸ About, the
 * toolbar, the clock timer and the tray icon. Each test starts a Board on COM1 and a fresh
 * ProgramDriver on the shared UI thread. The private helpers reach WinForms internals by
 * reflection: SaveAs fills in a save dialog's file name, PreviewPages counts the pages a preview
 * laid out, and Toolbar raises a click for a named button. A dialog the program opens is answered
 * by a handler queued with Expect or ExpectOk, so each of those calls comes before the click that
 * opens the dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ExpanderSASSwitch.Tests
{
	/// <summary>
	/// The event log, the CLI tab, Help ▸ About, the toolbar, the tray icon and the clock, each from
	/// the program's start against the board stand-in. Mono shows SaveFileDialog and PrintDialog
	/// as a "DialogForm".
	/// </summary>
	public class EventLogCliToolbarTests
	{
		/// <summary>Types the file name into a SaveFileDialog's form and presses Save.</summary>
		private static void SaveAs(Form dialog, string file)
		{
			// The dialog form keeps the FileDialog that made it in its private "owner" field, and
			// the file name combo box is a field of that FileDialog, so it is reached through the
			// owner.
			object owner = dialog.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
			FieldInfo name = typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.NonPublic | BindingFlags.Instance);
			((ComboBox)name.GetValue(owner)).Text = file;
			// Ok clicks the form's AcceptButton, or sets DialogResult to OK when there is none, so
			// the name must already be typed when it runs.
			Dialogs.Ok(dialog);
		}

		/// <summary>
		/// Returns the number of pages the preview laid out, from its private page_infos array, or
		/// 0 if that array is still null after 5 seconds of pumping.
		/// </summary>
		private static int PreviewPages(Form dialog)
		{
			PrintPreviewControl preview = ((PrintPreviewDialog)dialog).PrintPreviewControl;
			FieldInfo pages = typeof(PrintPreviewControl).GetField("page_infos", BindingFlags.NonPublic | BindingFlags.Instance);
			// The array is polled while messages are pumped, because it stays null until the
			// preview has laid out its pages.
			ProgramDriver.PumpUntil(delegate() { return pages.GetValue(preview) != null; }, 5000);
			Array infos = (Array)pages.GetValue(preview);
			return infos == null ? 0 : infos.Length;
		}

		/// <summary>A PDF that the PDF printer (cups-pdf) wrote since the given time.</summary>
		private static bool PdfSince(DateTime start)
		{
			// HOME must be set, because Path.Combine throws on a null first part, and a folder
			// that does not exist is skipped.
			string[] folders = { Path.Combine(Environment.GetEnvironmentVariable("HOME"), "PDF"), "/var/spool/cups-pdf/ANONYMOUS" };
			foreach (string folder in folders)
				if (Directory.Exists(folder))
					foreach (string pdf in Directory.GetFiles(folder, "*.pdf"))
						if (File.GetLastWriteTime(pdf) >= start.AddSeconds(-1))
							return true;
			return false;
		}

		/// <summary>Asks the window manager to minimize the form until it is.</summary>
		private static bool Minimize(Form form)
		{
			// The return value reports whether the window manager has applied the state, so
			// callers repeat this inside PumpUntil until it is true.
			if (form.WindowState != FormWindowState.Minimized)
				form.WindowState = FormWindowState.Minimized;
			return form.WindowState == FormWindowState.Minimized;
		}

		/// <summary>
		/// Calls the toolbar's protected OnButtonClick with the named button, as a real click on it
		/// would, then pumps for 200 ms so the handler's effects show.
		/// </summary>
		private static void Toolbar(ProgramDriver program, string button)
		{
			program.Raise("toolBar", "OnButtonClick", new ToolBarButtonClickEventArgs((ToolBarButton)program.Get(button)));
			ProgramDriver.Pump(200);
		}

		[Fact]
		public void EventLogIsWrittenMovedPreviewedPrintedAndCleared()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					ListView events = (ListView)program.Get("lvEvents");
					program.Logon();
					program.Type("temp 85\r");
					// Two rows are expected: the logon and the warning that follows the typed
					// "temp 85".
					Assert.True(ProgramDriver.PumpUntil(delegate() { return events.Items.Count == 2; }, 5000));
					string[] lines = File.ReadAllLines(Path.Combine(ProgramDriver.Folder, "EventLog.txt"));
					// The first file line is the first row's text, "Logon" and the user panel's
					// text, joined by '#'.
					Assert.Equal(events.Items[0].Text + "#Logon#" + ((StatusBarPanel)program.Get("sbUser")).Text, lines[0]);
					Assert.EndsWith("#Switch#Warning Temperature Threshold Reached", lines[1]);

					string moved = Path.Combine(ProgramDriver.Folder, "EventLogB.txt");
					// Deleting first means the comparison below sees only what the save writes.
					File.Delete(moved);
					program.Expect("DialogForm", delegate(Form dialog) { SaveAs(dialog, moved); });
					program.Click("mnuLogLogFile");
					Assert.Equal(lines, File.ReadAllLines(moved));

					int pages = 0;
					// The handler reads the page count and closes the preview; two entries fit on
					// one page, and currentPrintEntry is left at 2.
					program.Expect("PrintPreviewDialog", delegate(Form dialog) { pages = PreviewPages(dialog); dialog.Close(); });
					program.Click("mnuLogPrintPreview");
					Assert.Equal(1, pages);
					Assert.Equal(2, (int)program.Get("currentPrintEntry"));

					DateTime start = DateTime.Now;
					// The print dialog is accepted as it is, so the default printer must be the
					// cups-pdf printer, and up to 30 s is allowed for its file.
					program.ExpectOk("DialogForm");
					program.Click("mnuLogPrint");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return PdfSince(start); }, 30000), "no PDF from the PDF printer");

					// Answering Yes clears the list and also removes the file the log was saved
					// to.
					program.Expect("MessageBoxForm", delegate(Form dialog) { dialog.DialogResult = DialogResult.Yes; });
					program.Click("mnuLogClear");
					Assert.Equal(0, events.Items.Count);
					Assert.False(File.Exists(moved));
				}
			});
		}

		[Fact]
		public void CliSendsKeysShowsTheBoardsAnswersSavesAndClears()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					TextBox cli = (TextBox)program.Get("txtCLI");
					program.Logon();
					program.Click("mnuViewCLI");
					program.Type("help\r");
					// This waits for the help listing's status line before checking the start of
					// the box; the box text is the failure message.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return cli.Text.Contains("  status "); }, 5000), cli.Text);
					Assert.StartsWith("help\r\nBoard stand-in console", cli.Text);
					program.Type("status\r");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return cli.Text.Contains("status\r\nSwitch firmware, product 7150"); }, 5000), cli.Text);

					string saved = Path.Combine(ProgramDriver.Folder, "CliB.txt");
					File.Delete(saved);
					program.Expect("DialogForm", delegate(Form dialog) { SaveAs(dialog, saved); });
					program.Click("ctxmnuCLISave");
					Assert.Equal(cli.Text, File.ReadAllText(saved));
					// The file is removed again so that a later run starts without it.
					File.Delete(saved);
					program.Click("ctxmnuCLIClear");
					Assert.Equal("", cli.Text);
				}
			});
		}

		[Fact]
		public void AboutToolbarTrayIconAndClock()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					string version = null;
					program.Expect("frmAbout", delegate(Form dialog) { version = dialog.Controls.Find("lblVersion", true)[0].Text; Dialogs.Ok(dialog); });
					program.Click("mnuHelpAbout");
					Assert.Equal("Version: 1.0.7", version);

					StatusBarPanel time = (StatusBarPanel)program.Get("sbTime");
					Timer timer = (Timer)program.Get("timer30Sec");
					Assert.True(timer.Enabled && timer.Interval == 30000);
					// The panel is cleared so that only the tick can fill it, and both the time
					// before and the time after the tick are accepted because the minute can
					// change in between, e.g. 10:59 before and 11:00 after.
					time.Text = "";
					string before = " " + DateTime.Now.ToShortTimeString() + " ";
					program.Raise("timer30Sec", "OnTick", EventArgs.Empty);
					Assert.True(time.Text == before || time.Text == " " + DateTime.Now.ToShortTimeString() + " ", time.Text);

					MenuItem logoff = (MenuItem)program.Get("mnuFileLogoff");
					// tbUser toggles logon: this press logs on and is awaited like
					// ProgramDriver.Logon, and the last press below logs off.
					Toolbar(program, "tbUser");
					Assert.True(ProgramDriver.PumpUntil(delegate() { return logoff.Enabled && !(bool)program.Get("keepCliTimerRunning"); }, 20000));
					ProgramDriver.Pump(400);
					program.Type("temp 50\r");
					TextBox cli = (TextBox)program.Get("txtCLI");
					// The CLI echo confirms the board took 50 before tbRefresh reads the status
					// again.
					Assert.True(ProgramDriver.PumpUntil(delegate() { return cli.Text.Contains("-> 50 C"); }, 5000), cli.Text);
					Toolbar(program, "tbRefresh");
					Assert.Equal(50, ((ExpanderSwitchData)program.Get("expanderSwitchData")).CurrentTemperature);
					// No handler is queued for these three, so Dialogs closes each modal dialog
					// with Cancel; the counts show which dialogs opened, with frmAbout at 2
					// because of the earlier Help ▸ About.
					Toolbar(program, "tbOptions");
					Toolbar(program, "tbPrint");
					Toolbar(program, "tbHelp");
					Assert.Equal(1, program.Dialogs.Count("frmOptions"));
					Assert.Equal(1, program.Dialogs.Count("DialogForm"));
					Assert.Equal(2, program.Dialogs.Count("frmAbout"));
					Toolbar(program, "tbUser");
					Assert.False(logoff.Enabled);

					// minimizing is the window manager's job: the test display has none of its own
					ProcessStartInfo openbox = new ProcessStartInfo("openbox");
					openbox.UseShellExecute = false;
					// The window manager runs only inside the try, and finally kills it and waits
					// for it, so it never outlives the test.
					Process wm = Process.Start(openbox);
					try
					{
						program.Click("ctxmnuIconHideWhenMinimized");
						// Minimize is retried until the window manager applies it, and then
						// hide-when-minimized must make the form invisible.
						Assert.True(ProgramDriver.PumpUntil(delegate() { return Minimize(program.Form) && !program.Form.Visible; }, 10000), "hidden when minimized");
						program.Click("ctxmnuIconRestore");
						Assert.True(ProgramDriver.PumpUntil(delegate() { return program.Form.Visible && program.Form.WindowState == FormWindowState.Normal; }, 5000), "restore");
						Assert.True(ProgramDriver.PumpUntil(delegate() { return Minimize(program.Form) && !program.Form.Visible; }, 5000));
						program.Raise("notifyIcon", "OnClick", EventArgs.Empty);
						Assert.True(ProgramDriver.PumpUntil(delegate() { return program.Form.Visible && program.Form.WindowState == FormWindowState.Normal; }, 5000), "icon click");
					}
					finally
					{
						wm.Kill();
						wm.WaitForExit();
					}
					// tbExit disposes the form, so ProgramDriver.Close later skips closing it.
					Toolbar(program, "tbExit");
					Assert.True(program.Form.IsDisposed);
				}
			});
		}
	}
}
