/*
 * Two xUnit tests start the program under ProgramDriver.Run with a Board given the "--switch"
 * argument. They check what the first start shows, and what a later start reads back from
 * Settings.xml. Each dialog is scripted by form name before it appears, and its handler closes it
 * with Dialogs.Ok so the program can go on.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ExpanderSASSwitch.Tests
{
	/// <summary>
	/// The start of the program and its options kept in Settings.xml.
	/// </summary>
	public class StartTests
	{
		[Fact]
		public void FirstStartShowsTheOptionsDialogListingCom1()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				{
					// ports stays null unless the frmOptions handler runs, so the check below
					// fails if the dialog never opens; "1 Com 1" means one listed port with Com 1
					// shown.
					string ports = null;
					Dialogs dialogs = new Dialogs();
					dialogs.Expect("frmOptions", delegate(Form dialog)
					{
						ComboBox list = ((frmOptions)dialog).cbxComNumber;
						ports = list.Items.Count + " " + list.Text;
						Dialogs.Ok(dialog);
					});
					// The dialogs object goes into the constructor, so the frmOptions handler is
					// already in place for a dialog shown while the program starts.
					using (ProgramDriver program = new ProgramDriver(true, dialogs))
					{
						Assert.Equal("1 Com 1", ports);
						Assert.Equal("Welcome!", program.Form.Text);
						Assert.Equal(7, ((MainMenu)program.Get("mnu")).MenuItems.Count);
						Assert.True(((BriviNix.TransPort.ComPort)program.Get("comPort")).Open);
					}
				}
			});
		}

		[Fact]
		public void OptionsAreKeptInSettingsXmlToTheNextStart()
		{
			ProgramDriver.Run(delegate()
			{
				using (Board board = new Board("--switch"))
				using (Board com0 = new Board("COM0", "--switch"))
				using (ProgramDriver program = new ProgramDriver(false))
				{
					program.Expect("frmOptions", delegate(Form dialog)
					{
						((CheckBox)dialog.Controls.Find("chkHideWhenMinimized", true)[0]).Checked = true;
						((CheckBox)dialog.Controls.Find("chkPlaySounds", true)[0]).Checked = true;
						Dialogs.Ok(dialog);
					});
					program.Click("mnuSettingsOptions");
					// The file is read only after Close, and Start then loads the options again,
					// so the test covers both writing and reading Settings.xml.
					program.Close();
					Assert.Contains("<PlaySounds>true</PlaySounds>", File.ReadAllText(Path.Combine(ProgramDriver.Folder, "Settings.xml")));

					program.Start();
					Options options = (Options)program.Get("options");
					Assert.True(options.HideWhenMinimized);
					Assert.True(options.PlaySounds);
					Assert.Equal(1, options.ComNumber);
					// The tray menu item must mirror the reloaded HideWhenMinimized value.
					Assert.True(((MenuItem)program.Get("ctxmnuIconHideWhenMinimized")).Checked);
				}
			});
		}
	}
}
