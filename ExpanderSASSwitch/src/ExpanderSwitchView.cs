/*
 * Shows one ExpanderSwitchData as a two-column list, either as expander rows or as switch rows,
 * chosen once by the constructor's int flag. Each row gets an empty second column, and ImageIndex
 * 1 marks a row as editable, which is what IsItemEditable tests. A caller passes a row index to
 * the edit method for the same mode; it either delegates to the data object or shows a modal
 * dialog and writes the result back, returning whether anything changed. The matching refresh
 * method then copies the data's current values into the second column. Only one mode's item fields
 * are ever assigned, so edit and refresh calls must match the mode chosen at construction.
 */
using System.Windows.Forms;
using System.Drawing;
namespace ExpanderSASSwitch
{
	public class ExpanderSwitchView:BaseStatusView
	{
		/// <summary>
		/// Each switch-mode constant equals the position of its row in Items, because
		/// InitializeItemsSwitch adds rows in exactly this order; reordering either side breaks the
		/// index-to-row mapping used by EditItemSwitch.
		/// </summary>
		private const int ndxSasAddressSwitch = 0;

		private const int ndxFirmwareRevisionSwitch = 1;

		private const int ndxPhysicalPhyCountSwitch = 2;

		private const int ndxSspVirtualPhyEnabledSwitch = 3;

		private const int ndxSspVirtualPhySasAddressSwitch = 4;

		private const int ndxPowerSupply1Switch = 5;

		private const int ndxPowerSupply2Switch = 6;

		private const int ndxCurrentTemperatureSwitch = 7;

		private const int ndxWarningTemperatureSwitch = 8;

		private const int ndxFailureTemperatureSwitch = 9;

		private const int MAX_INDEXSwitch = 9;

		/// <summary>
		/// Expander-mode row positions, again matching the add order in InitializeItemsExpander, so
		/// a selected row index can be compared directly with these values.
		/// </summary>
		private const int ndxSasAddressExpExpander = 0;

		private const int ndxSasAddressExpander = 1;

		private const int ndxSasProductIdExpander = 2;

		private const int ndxFirmwareRevisionExpander = 3;

		private const int ndxPhysicalPhyCountExpander = 4;

		private const int ndxSspVirtualPhyEnabledExpander = 5;

		private const int ndxSspVirtualPhySasAddressExpander = 6;

		private const int ndxProductIdExpander = 7;

		private const int ndxProductRevExpander = 8;

		private const int ndxVendorIdExpander = 9;

		private const int ndxMaxRouteIndexesExpander = 10;

		/// <summary>
		/// Upper bound checked in EditItemExpander; any index above it is rejected before the
		/// switch statement.
		/// </summary>
		private const int MAX_INDEXExpander = 10;

		/// <summary>
		/// These references let the refresh methods write a row's value without looking it up by
		/// index. Only the fields for the chosen mode are set; the others stay null.
		/// </summary>
		private ListViewItem itemSasAddressSwitch;

		private ListViewItem itemFirmwareRevisionSwitch;

		private ListViewItem itemPhysicalPhyCountSwitch;

		private ListViewItem itemSspVirtualPhyEnabledSwitch;

		private ListViewItem itemSspVirtualPhySasAddressSwitch;

		private ListViewItem itemPowerSupply1Switch;

		private ListViewItem itemPowerSupply2Switch;

		private ListViewItem itemCurrentTemperatureSwitch;

		private ListViewItem itemWarningTemperatureSwitch;

		private ListViewItem itemFailureTemperatureSwitch;

		private ListViewItem itemSasAddressExpExpander;

		private ListViewItem itemSasAddressExpander;

		private ListViewItem itemSasProductIdExpander;

		private ListViewItem itemFirmwareRevisionExpander;

		private ListViewItem itemPhysicalPhyCountExpander;

		private ListViewItem itemSspVirtualPhyEnabledExpander;

		private ListViewItem itemSspVirtualPhySasAddressExpander;

		private ListViewItem itemProductIdExpander;

		private ListViewItem itemProductRevExpander;

		private ListViewItem itemVendorIdExpander;

		private ListViewItem itemMaxRouteIndexesExpander;

		/// <summary>
		/// The object that every edit changes in place and every refresh reads from; the view keeps
		/// this one instance and never replaces it.
		/// </summary>
		private ExpanderSwitchData _expanderSwitchData = null;

		/// <summary>
		/// A flag of exactly 1 builds the expander rows; any other value, such as 0 or 2, builds
		/// the switch rows.
		/// </summary>
		public ExpanderSwitchView(ExpanderSwitchData expanderSwitchData, int expanderOrSwitchView)
		{
			_expanderSwitchData = expanderSwitchData;
			if ((expanderOrSwitchView == 1))
			{
				InitializeItemsExpander();
			}
			else
			{
				InitializeItemsSwitch();
			}
		}
		
		/// <summary>
		/// Does the same as the other constructor, but hands the parent control to the base class
		/// first.
		/// </summary>
		public ExpanderSwitchView(Control parent, ExpanderSwitchData expanderSwitchData, int expanderOrSwitchView):base(parent)
		{
			_expanderSwitchData = expanderSwitchData;
			if ((expanderOrSwitchView == 1))
			{
				InitializeItemsExpander();
			}
			else
			{
				InitializeItemsSwitch();
			}
		}
		
		/// <summary>
		/// Adds the ten switch rows in index-constant order. The empty sub-item creates column 1,
		/// which RefreshDisplaySwitch later fills through SubItems[1]. Only SAS Address (0),
		/// Warning (8) and Failure (9) get ImageIndex 1, which matches the three cases
		/// EditItemSwitch handles.
		/// </summary>
		private void InitializeItemsSwitch()
		{
			this.itemSasAddressSwitch = this.Items.Add("SAS Address");
			this.itemSasAddressSwitch.SubItems.Add("");
			this.itemSasAddressSwitch.ImageIndex = 1;
			
			this.itemFirmwareRevisionSwitch = this.Items.Add("Firmware Revision");
			this.itemFirmwareRevisionSwitch.SubItems.Add("");
			
			this.itemPhysicalPhyCountSwitch = this.Items.Add("Physical PHY Count");
			this.itemPhysicalPhyCountSwitch.SubItems.Add("");
			
			this.itemSspVirtualPhyEnabledSwitch = this.Items.Add("SSP Virtual PHY Enabled");
			this.itemSspVirtualPhyEnabledSwitch.SubItems.Add("");
			
			this.itemSspVirtualPhySasAddressSwitch = this.Items.Add("SSP Virtual PHY SAS Address");
			this.itemSspVirtualPhySasAddressSwitch.SubItems.Add("");
			
			this.itemPowerSupply1Switch = this.Items.Add("1.2V Power Supply Level");
			this.itemPowerSupply1Switch.SubItems.Add("");
			
			this.itemPowerSupply2Switch = this.Items.Add("1.8V Power Supply Level");
			this.itemPowerSupply2Switch.SubItems.Add("");
			
			this.itemCurrentTemperatureSwitch = this.Items.Add("Current Temperature °C");
			this.itemCurrentTemperatureSwitch.SubItems.Add("");
			
			this.itemWarningTemperatureSwitch = this.Items.Add("Warning Temperature Threshold °C");
			this.itemWarningTemperatureSwitch.SubItems.Add("");
			this.itemWarningTemperatureSwitch.ImageIndex = 1;
					
			this.itemFailureTemperatureSwitch = this.Items.Add("Failure Temperature Threshold °C");
			this.itemFailureTemperatureSwitch.SubItems.Add("");
			this.itemFailureTemperatureSwitch.ImageIndex = 1;
		}
		
		/// <summary>
		/// Adds the eleven expander rows in index-constant order. Rows 1, 5, 7, 8, 9 and 10 are
		/// marked editable with ImageIndex 1 and drawn in brown; these are exactly the cases in
		/// EditItemExpander. Row 0, the expander's own SAS address, is shown for reading only.
		/// </summary>
		private void InitializeItemsExpander()
		{
			this.itemSasAddressExpExpander = this.Items.Add("Expander SAS Address");
			this.itemSasAddressExpExpander.SubItems.Add("");
			
			this.itemSasAddressExpander = this.Items.Add("SAS Address from File/RAM");
			this.itemSasAddressExpander.SubItems.Add("");
			this.itemSasAddressExpander.ImageIndex = 1;
			this.itemSasAddressExpander.ForeColor = Color.Brown;
			
			this.itemSasProductIdExpander = this.Items.Add("SAS Product Identifier");
			this.itemSasProductIdExpander.SubItems.Add("");
			
			this.itemFirmwareRevisionExpander = this.Items.Add("Firmware Revision");
			this.itemFirmwareRevisionExpander.SubItems.Add("");
			
			this.itemPhysicalPhyCountExpander = this.Items.Add("Physical PHY Count");
			this.itemPhysicalPhyCountExpander.SubItems.Add("");
			
			this.itemSspVirtualPhyEnabledExpander = this.Items.Add("SSP Virtual PHY Enabled");
			this.itemSspVirtualPhyEnabledExpander.SubItems.Add("");
			this.itemSspVirtualPhyEnabledExpander.ForeColor = Color.Brown;
			this.itemSspVirtualPhyEnabledExpander.ImageIndex = 1;
			
			this.itemSspVirtualPhySasAddressExpander = this.Items.Add("SSP Virtual PHY SAS Address");
			this.itemSspVirtualPhySasAddressExpander.SubItems.Add("");
			
			this.itemProductIdExpander  = this.Items.Add("Product Identifier");
			this.itemProductIdExpander.SubItems.Add("");
			this.itemProductIdExpander.ImageIndex = 1;
			this.itemProductIdExpander.ForeColor = Color.Brown;
			
			this.itemProductRevExpander = this.Items.Add("Product Revision");
			this.itemProductRevExpander.SubItems.Add("");
			this.itemProductRevExpander.ImageIndex = 1;
			this.itemProductRevExpander.ForeColor = Color.Brown;
			
			this.itemVendorIdExpander = this.Items.Add("Vendor Identifier");
			this.itemVendorIdExpander.SubItems.Add("");
			this.itemVendorIdExpander.ImageIndex = 1;
			this.itemVendorIdExpander.ForeColor = Color.Brown;
			
			this.itemMaxRouteIndexesExpander = this.Items.Add("Max Expander Route Indexes (hex)");
			this.itemMaxRouteIndexesExpander.SubItems.Add("");
			this.itemMaxRouteIndexesExpander.ForeColor = Color.Brown;
			this.itemMaxRouteIndexesExpander.ImageIndex = 1;
		}
		
		public ExpanderSwitchData ExpanderSwitchData
		{
			get
			{
				return _expanderSwitchData;
			}
		}
		
		/// <summary>
		/// Editability is read from the row's image index and not from a separate table. An
		/// out-of-range index such as -1 or Items.Count returns false instead of throwing.
		/// </summary>
		public bool IsItemEditable(int index)
		{
			if (index >= 0 && index < this.Items.Count)
			{
				return (this.Items[index].ImageIndex == 1);
			}
			return false;
		}
		
		/// <summary>
		/// Editing is handed to the data object, and its return value is passed straight through.
		/// Every other index, including read-only rows such as 7 (current temperature), returns
		/// false.
		/// </summary>
		public bool EditItemSwitch(int index)
		{
			
			switch (index)
			{
				case ndxSasAddressSwitch: //Sas Address
					return _expanderSwitchData.EditSasAddress();
				case ndxWarningTemperatureSwitch: //Warning Temperature
					return _expanderSwitchData.EditWarningTemperature();
				case ndxFailureTemperatureSwitch: //Failure Temperature
					return _expanderSwitchData.EditFailureTemperature();
			}
			return false;
		}
		
		public bool EditItemExpander(int index)
		{
			bool changed = false;
			
			// Index 0, the read-only expander address, and anything above 10 return false at once.
			// Indexes inside the range that have no case below (2, 3, 4, 6) drop through the
			// switch with changed still false.
			if (index < ndxSasAddressExpander || index > MAX_INDEXExpander)
			{
				return changed;
			}
			
			switch (index)
			{
				case ndxSasAddressExpander: //Sas Address
					// The dialog starts with the current low and high halves of the address, and
					// both are copied back only when the user presses OK. The using block disposes
					// the form whether or not the user cancels.
					using (frmSasAddress fSasAddress = new frmSasAddress())
					{
						fSasAddress.Text = "Selrovo SAS Expander SAS Address";
						fSasAddress.SasAddressLo = _expanderSwitchData.SasAddressLo;
						fSasAddress.SasAddressHi = _expanderSwitchData.SasAddressHi;
						if (fSasAddress.ShowDialog(this) == DialogResult.OK)
						{
							_expanderSwitchData.SasAddressLo = fSasAddress.SasAddressLo;
							_expanderSwitchData.SasAddressHi = fSasAddress.SasAddressHi;
							changed = true;
						}
					}
					break;
				case ndxVendorIdExpander: //Vendor Identifier
					// Same pattern as the SAS address: seed the dialog, show it modally over this
					// view, and write back only on OK.
					using (frmVendorId fVendorid = new frmVendorId())
					{
						fVendorid.Text = "Selrovo SAS Expander Vendor ID";
						fVendorid.VendorId = _expanderSwitchData.VendorId;
						if (fVendorid.ShowDialog(this) == DialogResult.OK)
						{
							_expanderSwitchData.VendorId = fVendorid.VendorId;
							changed = true;
						}
					}
					break;
				case ndxProductIdExpander: //Product Identifier
					using (frmProductId fProductid = new frmProductId())
					{
					fProductid.Text = "Selrovo SAS Expander Product ID";
					fProductid.ProductId = _expanderSwitchData.ProductId;
					if (fProductid.ShowDialog(this) == DialogResult.OK)
					{
						_expanderSwitchData.ProductId = fProductid.ProductId;
						changed = true;
					}
					}
					break;
				case ndxProductRevExpander: //Product Rev
					// Product revision uses the same seed, show and write-back-on-OK steps as the
					// other string fields.
					using (frmProductRev fProductRev = new frmProductRev())
					{
						fProductRev.Text = "Selrovo SAS Expander Product Rev";
						fProductRev.ProductRev = _expanderSwitchData.ProductRev;
                        if (fProductRev.ShowDialog(this) == DialogResult.OK)
                        {
                            _expanderSwitchData.ProductRev = fProductRev.ProductRev;
                            changed = true;
                        }
                    }
                    break;
				case ndxMaxRouteIndexesExpander: //MaxRouteIndexes
                    // The dialog starts with the current route-index limit; the value it returns
                    // is checked before it is stored.
                    using (frmMaxRouteIndexes fMaxRouteIndexes = new frmMaxRouteIndexes())
                    {
                        fMaxRouteIndexes.Text = "Selrovo SAS Expander Max Route Indexes";
                        fMaxRouteIndexes.MaxRouteIndexes = _expanderSwitchData.MaxRouteIndexes;
                        if (fMaxRouteIndexes.ShowDialog(this) == DialogResult.OK)
                        {
                            // A value above DefaultMaxRouteIndexes is refused with an error box,
                            // and the stored value and the result stay as they were. A value equal
                            // to the default is accepted. For example, with a default of 0x100,
                            // entering 0x100 is stored, while 0x101 is refused.
                            if(fMaxRouteIndexes.MaxRouteIndexes > _expanderSwitchData.DefaultMaxRouteIndexes)
                            {
 								MessageBox.Show(this, "Please enter valid value less than " + _expanderSwitchData.DefaultMaxRouteIndexes, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            }
                            else
                            {
                                _expanderSwitchData.MaxRouteIndexes = fMaxRouteIndexes.MaxRouteIndexes;
                                changed = true;
                            }
                        } 
                    }
                    break; 
                case ndxSspVirtualPhyEnabledExpander:
                    // Toggles whether the SSP virtual PHY is enabled; the dialog works on a bool
                    // and not on text.
                    using (frmSSPVirtualPhy fSSPVirtualPhy = new frmSSPVirtualPhy())
                    {
                        fSSPVirtualPhy.Text = "Selrovo SAS Expander SSP Virtual PHY";
                        fSSPVirtualPhy.IsSSPVirtualPhy = _expanderSwitchData.SspVirtualPhyEnabled;
                        if (fSSPVirtualPhy.ShowDialog(this) == DialogResult.OK)
                        {
                             _expanderSwitchData.SspVirtualPhyEnabled = fSSPVirtualPhy.IsSSPVirtualPhy;
                             changed = true;                          
                        }
                    }
                    break;
                }
			return changed;
		}
		
		/// <summary>
		/// Copies the data's display strings into column 1 of each switch row. This needs switch
		/// mode, because in expander mode these item fields are null.
		/// </summary>
		public void RefreshDisplaySwitch()
		{
            // The display strings come already formatted from the data object; the view does not
            // format them again here.
            this.itemSasAddressSwitch.SubItems[1].Text = _expanderSwitchData.SasAddressString;
            this.itemFirmwareRevisionSwitch.SubItems[1].Text = _expanderSwitchData.FirmwareRevision;
            this.itemPhysicalPhyCountSwitch.SubItems[1].Text = _expanderSwitchData.PhysicalPhyCountString;
            this.itemSspVirtualPhyEnabledSwitch.SubItems[1].Text = _expanderSwitchData.SspVirtualPhyEnabledString;
            this.itemSspVirtualPhySasAddressSwitch.SubItems[1].Text = _expanderSwitchData.SspVirtualPhySasAddressString;
            this.itemPowerSupply1Switch.SubItems[1].Text = _expanderSwitchData.PowerSupply1String;
            this.itemPowerSupply2Switch.SubItems[1].Text = _expanderSwitchData.PowerSupply2String;
            this.itemCurrentTemperatureSwitch.SubItems[1].Text = _expanderSwitchData.CurrentTemperatureString;
            this.itemWarningTemperatureSwitch.SubItems[1].Text = _expanderSwitchData.WarningTemperatureString;
            this.itemFailureTemperatureSwitch.SubItems[1].Text = _expanderSwitchData.FailureTemperatureString;
        }
		
		/// <summary>
		/// Copies the data's values into column 1 of each expander row. This needs expander mode,
		/// because in switch mode these item fields are null.
		/// </summary>
		public void RefreshDisplayExpander()
		{
			this.itemSasAddressExpExpander.SubItems[1].Text = _expanderSwitchData.SasAddressStringExp;
			// Row 1 shows the address the user can edit through frmSasAddress, kept apart from the
			// read-only expander address shown in row 0.
			this.itemSasAddressExpander.SubItems[1].Text = _expanderSwitchData.SasAddressString;
			this.itemFirmwareRevisionExpander.SubItems[1].Text = _expanderSwitchData.FirmwareRevision;
			this.itemSasProductIdExpander.SubItems[1].Text = _expanderSwitchData.SasProductId;
			this.itemPhysicalPhyCountExpander.SubItems[1].Text = _expanderSwitchData.PhysicalPhyCountString;
			this.itemSspVirtualPhyEnabledExpander.SubItems[1].Text = _expanderSwitchData.SspVirtualPhyEnabledString;
			this.itemSspVirtualPhySasAddressExpander.SubItems[1].Text = _expanderSwitchData.SspVirtualPhySasAddressString;
			this.itemProductIdExpander.SubItems[1].Text = _expanderSwitchData.ProductId;
			this.itemProductRevExpander.SubItems[1].Text = _expanderSwitchData.ProductRev;
			this.itemVendorIdExpander.SubItems[1].Text = _expanderSwitchData.VendorId;
			// Formatted as at least four uppercase hex digits to match the "(hex)" row label; for
			// example, 255 shows as 00FF.
			this.itemMaxRouteIndexesExpander.SubItems[1].Text = _expanderSwitchData.MaxRouteIndexes.ToString("X4");
		}
	}
}
