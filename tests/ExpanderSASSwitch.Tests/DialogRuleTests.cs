using System.Windows.Forms;
using Xunit;

namespace ExpanderSASSwitch.Tests
{
	/// <summary>
	/// The rules the dialogs hold of their own: hex input, the zone count per family and the
	/// "All PHYs" choice. Each dialog is shown and closed with OK as the user
	/// would; a refused value leaves it open behind a message box.
	/// </summary>
	public class DialogRuleTests
	{
		/// <summary>Closes the dialog with OK; true when it closed, false when it refused.</summary>
		private static bool CloseWithOk(Form dialog)
		{
			dialog.DialogResult = DialogResult.OK;
			dialog.Close();
			ProgramDriver.Pump(200);
			return !dialog.Visible;
		}

		[Fact]
		public void SasAddressRefusesTextThatIsNotHex()
		{
			ProgramDriver.Run(delegate()
			{
				using (Dialogs dialogs = new Dialogs())
				{
					frmSasAddress dialog = new frmSasAddress();
					dialog.Show();
					dialog.Controls.Find("txtSasAddressHi", true)[0].Text = "5000C50G";
					Assert.False(CloseWithOk(dialog));
					Assert.Equal(1, dialogs.Count("MessageBoxForm"));
					dialog.Controls.Find("txtSasAddressHi", true)[0].Text = "5000C500";
					dialog.Controls.Find("txtSasAddressLo", true)[0].Text = "a0a0";
					Assert.True(CloseWithOk(dialog));
					Assert.Equal(0x5000C500u, dialog.SasAddressHi);
					Assert.Equal(0xA0A0u, dialog.SasAddressLo);
				}
			});
		}

		[Fact]
		public void ZonesShowFourForFamily7150AndNineOtherwiseAndNeedOne()
		{
			ProgramDriver.Run(delegate()
			{
				using (Dialogs dialogs = new Dialogs())
				{
					frmZones zones7150 = new frmZones(ExpanderFamily.Family7150, 0);
					zones7150.Show();
					Assert.Equal(4, ((CheckedListBox)zones7150.Controls.Find("clbZones", true)[0]).Items.Count);
					zones7150.Dispose();

					frmZones dialog = new frmZones(ExpanderFamily.Family7154, 1);
					dialog.Show();
					CheckedListBox list = (CheckedListBox)dialog.Controls.Find("clbZones", true)[0];
					Assert.Equal(9, list.Items.Count);
					Assert.False(CloseWithOk(dialog));
					list.SetItemChecked(8, true);
					Assert.True(CloseWithOk(dialog));
					Assert.True(dialog.Zones[8]);
					Assert.Equal(9, dialog.Zones.Count);
				}
			});
		}

		[Fact]
		public void BistPatternOffersAllPhysPastTheLastPhyInTransmitModeOnly()
		{
			ProgramDriver.Run(delegate()
			{
				using (Dialogs dialogs = new Dialogs())
				{
					frmBistPattern receive = new frmBistPattern(0);
					receive.PhyCount = 12;
					receive.Show();
					Assert.Equal(12, ((ComboBox)receive.Controls.Find("cbxPhy", true)[0]).Items.Count);
					receive.Dispose();

					frmBistPattern transmit = new frmBistPattern(1);
					transmit.PhyCount = 12;
					transmit.Show();
					ComboBox phys = (ComboBox)transmit.Controls.Find("cbxPhy", true)[0];
					Assert.Equal(13, phys.Items.Count);
					phys.SelectedIndex = 12;
					Assert.True(CloseWithOk(transmit));
					Assert.Equal(12, transmit.PhyNum);
				}
			});
		}
	}
}
