/*
 * Shows one SAS PHY's properties as a two-column list of name and value rows. A PhyData object
 * holds the values and does the editing; this view builds the rows, maps a row index to the
 * matching PhyData edit call, and copies PhyData's display strings into the value column.
 * InitializeItems must run before EditItem or RefreshDisplay: it creates the rows whose positions
 * the ndx constants name, and it records the family both methods branch on. Rows 0–21 are the same
 * for every family; rows from 22 on depend on whether the family is Family7150 and, otherwise, on
 * the firmware version string.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// Items and the parent-taking base constructor are inherited from BaseStatusView; this class
	/// adds only the PHY rows and the routing of edits to PhyData.
	/// </summary>
	public class PhyView : BaseStatusView
	{
		/// <summary>
		/// Built once by whichever constructor runs and kept across later InitializeItems calls,
		/// which only pass the new family to it through SetExpanderFamily.
		/// </summary>
		PhyData _phyData = null;
		public PhyView(ExpanderFamily expanderFamily)
		{
			// Field initializers have already run, so this passes Family7150 and an
			// expanderOrSwitch of 0; the family given to this constructor reaches PhyData only
			// through SetExpanderFamily in InitializeItems.
			_phyData = new PhyData(_expanderFamily, expanderOrSwitch);
			InitializeItems(expanderFamily, "");
		}
		/// <summary>
		/// expanderOrSwitch is assigned before PhyData is built so that the value given here
		/// reaches PhyData's constructor; the family is still the field default until
		/// InitializeItems runs.
		/// </summary>
		public PhyView(Control parent, ExpanderFamily expanderFamily, int expanderSwitch) : base(parent)
		{
			expanderOrSwitch = expanderSwitch;
			_phyData = new PhyData(_expanderFamily, expanderSwitch);
			// An empty firmware version never equals "01.07", so a view built here has no slew row
			// until InitializeItems is called again with that version.
			InitializeItems(expanderFamily, "");
		}
		/// <summary>
		/// Rebuilds every row and records the family and firmware version that EditItem and
		/// RefreshDisplay later branch on, so it can be called again whenever either changes.
		/// </summary>
		public void InitializeItems(ExpanderFamily expanderFamily, string fwVersion)
		{
			_expanderFamily = expanderFamily;
			_fwVersion = fwVersion;
			// Clearing first stops a repeated call from appending a second set of rows and keeps
			// each row at the position its ndx constant names.
			this.Items.Clear();
			_phyData.SetExpanderFamily(expanderFamily);
			// Fill in the item names
			itemPhyIdentifier = Items.Add("PHY Identifier");
			// Each row gets exactly one sub-item, which becomes SubItems[1], the value column that
			// RefreshDisplay overwrites; "Not Selected" shows only until the first refresh.
			itemPhyIdentifier.SubItems.Add("Not Selected");
			itemPhyEnabled = Items.Add("Enabled");
			itemPhyEnabled.SubItems.Add("");
			// Setting ImageIndex to imageEditable is the only thing IsItemEditable checks, so a
			// row marked here should also have a case in EditItem for its index.
			itemPhyEnabled.ImageIndex = imageEditable;
			itemAttachedDeviceType = Items.Add("Attached Device Type");
			itemAttachedDeviceType.SubItems.Add("");
			itemNegotiatedPhysicalLinkRate = Items.Add("Negotiated Physical Link Rate");
			itemNegotiatedPhysicalLinkRate.SubItems.Add("");
			itemAttachedSasAddress = Items.Add("Attached SAS Address");
			itemAttachedSasAddress.SubItems.Add("");
			itemProgrammedMinimumPhysicalLinkRate = Items.Add("Programmed Minimum Physical Link Rate");
			itemProgrammedMinimumPhysicalLinkRate.SubItems.Add("");
			itemProgrammedMinimumPhysicalLinkRate.ImageIndex = imageEditable;
			itemProgrammedMaximumPhysicalLinkRate = Items.Add("Programmed Maximum Physical Link Rate");
			itemProgrammedMaximumPhysicalLinkRate.SubItems.Add("");
			itemProgrammedMaximumPhysicalLinkRate.ImageIndex = imageEditable;
			itemHardwareMinimumPhysicalLinkRate = Items.Add("Hardware Minimum Physical LinkRate");
			itemHardwareMinimumPhysicalLinkRate.SubItems.Add("");
			itemHardwareMaximumPhysicalLinkRate = Items.Add("Hardware Maximum Physical Link Rate");
			itemHardwareMaximumPhysicalLinkRate.SubItems.Add("");
			itemVirtualPhy = Items.Add("Virtual PHY");
			itemVirtualPhy.SubItems.Add("");
			itemPartialPathwayTimeout = Items.Add("Partial Pathway Timeout (µSec)");
			itemPartialPathwayTimeout.SubItems.Add("");
			itemPartialPathwayTimeout.ImageIndex = imageEditable;
			itemZones = Items.Add("Zone Numbers");
			itemZones.SubItems.Add("");
			itemZones.ImageIndex = imageEditable;
			itemAttachedSata = Items.Add("Attached SATA");
			itemAttachedSata.SubItems.Add("");
			itemSspInitiatorPort = Items.Add("SSP Initiator Port");
			itemSspInitiatorPort.SubItems.Add("");
			itemSspTargetPort = Items.Add("SSP Target Port");
			itemSspTargetPort.SubItems.Add("");
			itemStpInitiatorPort = Items.Add("STP Initiator Port");
			itemStpInitiatorPort.SubItems.Add("");
			itemStpTargetPort = Items.Add("STP Target Port");
			itemStpTargetPort.SubItems.Add("");
			itemSmpInitiatorPort = Items.Add("SMP Initiator Port");
			itemSmpInitiatorPort.SubItems.Add("");
			itemSmpTargetPort = Items.Add("SMP Target Port");
			itemSmpTargetPort.SubItems.Add("");

			itemRoutingAttribute = Items.Add("Routing Attribute");
			itemRoutingAttribute.SubItems.Add("");
			itemRoutingAttribute.ImageIndex = imageEditable;
			// Routing, invert and signal rows are drawn in brown; this changes only their colour,
			// not how they are edited.
			itemRoutingAttribute.ForeColor = Color.Brown;

			itemPhyRxInvert = Items.Add("Rx Invert");
			itemPhyRxInvert.SubItems.Add("");
			itemPhyRxInvert.ImageIndex = imageEditable;
			itemPhyRxInvert.ForeColor = Color.Brown;

			itemPhyTxInvert = Items.Add("Tx Invert");
			itemPhyTxInvert.SubItems.Add("");
			itemPhyTxInvert.ImageIndex = imageEditable;
			itemPhyTxInvert.ForeColor = Color.Brown;

			// Family7150 adds twelve rows at positions 22–33; every other family takes the else
			// branch and adds eight rows at 22–29, plus a slew row at 30 for firmware "01.07".
			if (expanderFamily == ExpanderFamily.Family7150)
			{
				item7150OobDetectThreshold = Items.Add("OOB Detect Threshold");
				item7150OobDetectThreshold.SubItems.Add("");
				item7150OobDetectThreshold.ImageIndex = imageEditable;
				item7150OobDetectThreshold.ForeColor = Color.Brown;

				item7150EqualizationLevel = Items.Add("Equalization Level");
				item7150EqualizationLevel.SubItems.Add("");
				item7150EqualizationLevel.ImageIndex = imageEditable;
				item7150EqualizationLevel.ForeColor = Color.Brown;

				item7150SataTxDriveLevel = Items.Add("SATA Tx Drive Level");
				item7150SataTxDriveLevel.SubItems.Add("");
				item7150SataTxDriveLevel.ImageIndex = imageEditable;
				item7150SataTxDriveLevel.ForeColor = Color.Brown;

				item7150SataDeEmphasisEnabled = Items.Add("SATA De-Emphasis Enabled");
				item7150SataDeEmphasisEnabled.SubItems.Add("");
				item7150SataDeEmphasisEnabled.ImageIndex = imageEditable;
				item7150SataDeEmphasisEnabled.ForeColor = Color.Brown;

				item7150SasTxDriveLevel = Items.Add("SAS Tx Drive Level");
				item7150SasTxDriveLevel.SubItems.Add("");
				item7150SasTxDriveLevel.ImageIndex = imageEditable;
				item7150SasTxDriveLevel.ForeColor = Color.Brown;

				item7150SasDeEmphasisEnabled = Items.Add("SAS De-Emphasis Enabled");
				item7150SasDeEmphasisEnabled.SubItems.Add("");
				item7150SasDeEmphasisEnabled.ImageIndex = imageEditable;
				item7150SasDeEmphasisEnabled.ForeColor = Color.Brown;

				item7150SataPreEmphasisSelect = Items.Add("SATA Pre-Emphasis Select");
				item7150SataPreEmphasisSelect.SubItems.Add("");
				item7150SataPreEmphasisSelect.ImageIndex = imageEditable;
				item7150SataPreEmphasisSelect.ForeColor = Color.Brown;

				item7150SasPreEmphasisSelect = Items.Add("SAS Pre-Emphasis Select");
				item7150SasPreEmphasisSelect.SubItems.Add("");
				item7150SasPreEmphasisSelect.ImageIndex = imageEditable;
				item7150SasPreEmphasisSelect.ForeColor = Color.Brown;

				// The four counter rows get no edit icon, and EditItem has no case for positions
				// 30–33 in the Family7150 branch, so they are read-only.
				itemInvalidDwordCount = Items.Add("Invalid Dword Count");
				itemInvalidDwordCount.SubItems.Add("");
				itemDisparityErrorCount = Items.Add("Disparity Error Count");
				itemDisparityErrorCount.SubItems.Add("");
				itemLossOfDwordSyncCount = Items.Add("Loss of Dword Sync Count");
				itemLossOfDwordSyncCount.SubItems.Add("");
				itemPhyResetProblemCount = Items.Add("PHY Reset Problem Count");
				itemPhyResetProblemCount.SubItems.Add("");
			}
			else
			{
				// These rows reuse positions 22–29 with different meanings, which is why separate
				// ndx7154 constants exist alongside the ndx7150 ones.
				item7154OobDetectThreshold = Items.Add("OOB Detect Threshold");
				item7154OobDetectThreshold.SubItems.Add("");
				item7154OobDetectThreshold.ImageIndex = imageEditable;
				item7154OobDetectThreshold.ForeColor = Color.Brown;

				item7154EqualizationLevel = Items.Add("Equalization Level");
				item7154EqualizationLevel.SubItems.Add("");
				item7154EqualizationLevel.ImageIndex = imageEditable;
				item7154EqualizationLevel.ForeColor = Color.Brown;

				item7154SataTxDriveLevel1 = Items.Add("SATA Tx Operational Drive Level");
				item7154SataTxDriveLevel1.SubItems.Add("");
				item7154SataTxDriveLevel1.ImageIndex = imageEditable;
				item7154SataTxDriveLevel1.ForeColor = Color.Brown;

				item7154SataTxDriveLevel2 = Items.Add("SATA OOB Drive Level");
				item7154SataTxDriveLevel2.SubItems.Add("");
				item7154SataTxDriveLevel2.ImageIndex = imageEditable;
				item7154SataTxDriveLevel2.ForeColor = Color.Brown;

				item7154SasTxDriveLevel1 = Items.Add("SAS Tx Operational Drive Level");
				item7154SasTxDriveLevel1.SubItems.Add("");
				item7154SasTxDriveLevel1.ImageIndex= imageEditable;
				item7154SasTxDriveLevel1.ForeColor = Color.Brown;

				item7154SasTxDriveLevel2 = Items.Add("SAS OOB Drive Level");
				item7154SasTxDriveLevel2.SubItems.Add("");
				item7154SasTxDriveLevel2.ImageIndex= imageEditable;
				item7154SasTxDriveLevel2.ForeColor = Color.Brown;

				item7154SataDeEmphasisSelect = Items.Add("SATA De-Emphasis Select");
				item7154SataDeEmphasisSelect.SubItems.Add("");
				item7154SataDeEmphasisSelect.ImageIndex = imageEditable;
				item7154SataDeEmphasisSelect.ForeColor = Color.Brown;

				item7154SasDeEmphasisSelect = Items.Add("SAS De-Emphasis Select");
				item7154SasDeEmphasisSelect.SubItems.Add("");
				item7154SasDeEmphasisSelect.ImageIndex = imageEditable;
				item7154SasDeEmphasisSelect.ForeColor = Color.Brown;

				// Added in FW v1.07
				if (_fwVersion == "01.07")
				{
					// Appended last, so it sits at position 30 and matches ndx7154Slew only when
					// the string is exactly "01.07"; "1.07" or "01.08" leave the list ending at
					// position 29.
					item7154Slew = Items.Add("Slew Rate Control");
					item7154Slew.SubItems.Add("");
					item7154Slew.ImageIndex = imageEditable;
					item7154Slew.ForeColor = Color.Brown;
				}
			}
		}
		/// <summary>
		/// Exposes the same PhyData instance that EditItem and RefreshDisplay use, so values
		/// changed through it show up on the next RefreshDisplay.
		/// </summary>
		public PhyData PhyData
		{
			get
			{
				return _phyData;
			}
		}
		/// <summary>
		/// Each constant must equal the position at which InitializeItems adds its row; inserting
		/// or reordering an Items.Add call without renumbering sends edits to the wrong PhyData
		/// method.
		/// </summary>
		const int ndxPhyIdentifier = 0;
		const int ndxPhyEnabled = 1;
		const int ndxAttachedDeviceType = 2;
		const int ndxNegotiatedPhysicalLinkRate = 3;
		const int ndxAttachedSasAddress = 4;
		const int ndxProgrammedMinimumPhysicalLinkRate = 5;
		const int ndxProgrammedMaximumPhysicalLinkRate = 6;
		const int ndxHardwareMinimumPhysicalLinkRate = 7;
		const int ndxHardwareMaximumPhysicalLinkRate = 8;
		const int ndxVirtualPhy = 9;
		const int ndxPartialPathwayTimeout = 10;
		const int ndxZones = 11;
		const int ndxAttachedSata = 12;
		const int ndxSspInitiatorPort = 13;
		const int ndxSspTargetPort = 14;
		const int ndxStpInitiatorPort = 15;
		const int ndxStpTargetPort = 16;
		const int ndxSmpInitiatorPort = 17;
		const int ndxSmpTargetPort = 18;
		const int ndxRoutingAttribute = 19;

		const int ndxPhyRxInvert = 20;
		const int ndxPhyTxInvert = 21;
		/// <summary>
		/// The 7150 and 7154 constants share values 22–29 (for example 22 is OOB detect threshold
		/// in both), so they can only appear in different switch statements, as EditItem keeps
		/// them.
		/// </summary>
		const int ndx7150OobDetectThreshold = 22;
		const int ndx7150Equalization = 23;
		const int ndx7150SataTxDriveLevel = 24;
		const int ndx7150SataDeEmphasisEnabled = 25;
		const int ndx7150SasTxDriveLevel = 26;
		const int ndx7150SasDeEmphasisEnabled = 27;
		const int ndx7150SataPreEmphasisSelect = 28;
		const int ndx7150SasPreEmphasisSelect = 29;
		const int ndxInvalidDwordCount = 30;
		const int ndxDisparityErrorCount = 31;
		const int ndxLossOfDwordSyncCount = 32;
		const int ndxPhyResetProblemCount = 33;

		const int ndx7154OobDetectThreshold = 22;
		const int ndx7154Equalization = 23;
		const int ndx7154SataTxDriveLevel1 = 24;
		const int ndx7154SataTxDriveLevel2 = 25;
		const int ndx7154SasTxDriveLevel1 = 26;
		const int ndx7154SasTxDriveLevel2 = 27;
		const int ndx7154SataDeEmphasisSelect = 28;
		const int ndx7154SasDeEmphasisSelect = 29;
		const int ndx7154Slew = 30;

		/// <summary>
		/// Index of the edit icon in the SmallImageList (imagesViewEdit), as ExpanderSwitchView uses 1.
		/// </summary>
		const int imageEditable = 1;

		/// <summary>
		/// Passed to PhyData's constructor; only the constructor that takes a parent control
		/// assigns it.
		/// </summary>
		int expanderOrSwitch = 0;
		/// <summary>
		/// Overwritten by InitializeItems; EditItem and RefreshDisplay test it to choose between
		/// the Family7150 layout and the layout shared by all other families.
		/// </summary>
		ExpanderFamily _expanderFamily = ExpanderFamily.Family7150;

		/// <summary>
		/// Rows are kept as fields so RefreshDisplay can write their value column directly; the
		/// family-specific fields are assigned only when the matching branch of InitializeItems
		/// runs.
		/// </summary>
		ListViewItem itemPhyIdentifier;
		ListViewItem itemPhyEnabled;
		ListViewItem itemAttachedDeviceType;
		ListViewItem itemNegotiatedPhysicalLinkRate;
		ListViewItem itemAttachedSasAddress;
		ListViewItem itemProgrammedMinimumPhysicalLinkRate;
		ListViewItem itemProgrammedMaximumPhysicalLinkRate;
		ListViewItem itemHardwareMinimumPhysicalLinkRate;
		ListViewItem itemHardwareMaximumPhysicalLinkRate;
		ListViewItem itemVirtualPhy;
		ListViewItem itemPartialPathwayTimeout;
		ListViewItem itemZones;
		ListViewItem itemAttachedSata;
		ListViewItem itemSspInitiatorPort;
		ListViewItem itemSspTargetPort;
		ListViewItem itemStpInitiatorPort;
		ListViewItem itemStpTargetPort;
		ListViewItem itemSmpInitiatorPort;
		ListViewItem itemSmpTargetPort;
		ListViewItem itemRoutingAttribute;
		ListViewItem itemInvalidDwordCount;
		ListViewItem itemDisparityErrorCount;
		ListViewItem itemLossOfDwordSyncCount;
		ListViewItem itemPhyResetProblemCount;
		ListViewItem itemPhyRxInvert;
		ListViewItem itemPhyTxInvert;
		ListViewItem item7150OobDetectThreshold;
		ListViewItem item7150EqualizationLevel;
		ListViewItem item7150SataTxDriveLevel;
		ListViewItem item7150SataDeEmphasisEnabled;
		ListViewItem item7150SasTxDriveLevel;
		ListViewItem item7150SasDeEmphasisEnabled;
		ListViewItem item7150SataPreEmphasisSelect;
		ListViewItem item7150SasPreEmphasisSelect;
		ListViewItem item7154OobDetectThreshold;
		ListViewItem item7154EqualizationLevel;
		ListViewItem item7154SataTxDriveLevel1;
		ListViewItem item7154SataTxDriveLevel2;
		ListViewItem item7154SasTxDriveLevel1;
		ListViewItem item7154SasTxDriveLevel2;
		ListViewItem item7154SataDeEmphasisSelect;
		ListViewItem item7154SasDeEmphasisSelect;
		ListViewItem item7154Slew;

		/// <summary>
		/// Compared by exact string equality with "01.07", both when building the rows and when
		/// refreshing the slew value.
		/// </summary>
		public string _fwVersion;

		/// <summary>
		/// Bounds are checked first, so any index outside the list returns false: with no slew row,
		/// Items.Count is 30 and index 30 is not editable.
		/// </summary>
		public bool IsItemEditable(int index)
		{
			if (index >= 0  &&  index < Items.Count)
				return Items[index].ImageIndex == imageEditable;
			return false;
		}
		/// <summary>
		/// Returns whatever the PhyData edit method returns, and false for read-only rows or
		/// indexes with no case. The index is a row position, so it means something only if
		/// InitializeItems built the rows for the current family.
		/// </summary>
		public bool EditItem(int index)
		{
			// Any family other than Family7150 falls to the second switch, including Family7154
			// and Family715X_01.
			if (_expanderFamily == ExpanderFamily.Family7150)
			{
				switch (index)
				{
					case ndxPhyEnabled:
						return PhyData.EditIsEnabled();
					case ndxProgrammedMinimumPhysicalLinkRate:
						return PhyData.EditProgrammedMinimumPhysicalLinkRate();
					case ndxProgrammedMaximumPhysicalLinkRate:
						return PhyData.EditProgrammedMaximumPhysicalLinkRate();
					case ndxPartialPathwayTimeout:
						return PhyData.EditPartialPathwayTimeout();
					case ndxZones:
						return PhyData.EditZones();
					case ndxRoutingAttribute:
						return PhyData.EditRoutingAttribute();
					case ndx7150OobDetectThreshold:
					case ndx7150Equalization:
					case ndx7150SataTxDriveLevel:
					case ndx7150SataDeEmphasisEnabled:
					case ndx7150SasTxDriveLevel:
					case ndx7150SasDeEmphasisEnabled:
					case ndx7150SataPreEmphasisSelect:
					case ndx7150SasPreEmphasisSelect:
						// All eight signal rows open one combined edit in PhyData rather than one
						// method per row.
						return PhyData.EditSignalLevels();
					case ndxPhyRxInvert:
						return PhyData.EditIsRxInvert();
					case ndxPhyTxInvert:
						return PhyData.EditIsTxInvert();
					default:
						return false;
				}
			}
			else	// 7154 or 7153
			{
				switch (index)
				{
					case ndxPhyEnabled:
						return PhyData.EditIsEnabled();
					case ndxProgrammedMinimumPhysicalLinkRate:
						return PhyData.EditProgrammedMinimumPhysicalLinkRate();
					case ndxProgrammedMaximumPhysicalLinkRate:
						return PhyData.EditProgrammedMaximumPhysicalLinkRate();
					case ndxPartialPathwayTimeout:
						return PhyData.EditPartialPathwayTimeout();
					case ndxZones:
						return PhyData.EditZones();
					case ndxRoutingAttribute:
						return PhyData.EditRoutingAttribute();
					case ndx7154OobDetectThreshold:
					case ndx7154Equalization:
					case ndx7154SataTxDriveLevel1:
					case ndx7154SataTxDriveLevel2:
					case ndx7154SasTxDriveLevel1:
					case ndx7154SasTxDriveLevel2:
					case ndx7154SataDeEmphasisSelect:
					case ndx7154SasDeEmphasisSelect:
						return PhyData.EditSignalLevels();
					case ndxPhyRxInvert:
						return PhyData.EditIsRxInvert();
					case ndxPhyTxInvert:
						return PhyData.EditIsTxInvert();
					// Index 30 reaches EditSlew only when it is passed in; whether the row exists
					// at 30 depends on the firmware version given to InitializeItems.
					case ndx7154Slew:
						return PhyData.EditSlew();
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// Copies PhyData's current display strings into the value column; it reads nothing from
		/// the hardware. The rows written must be the ones InitializeItems created for
		/// _expanderFamily, or the family-specific fields are null.
		/// </summary>
		public void RefreshDisplay()
		{
			itemPhyIdentifier.SubItems[1].Text = _phyData.PhyIdentifierString;
			itemPhyEnabled.SubItems[1].Text = _phyData.PhyEnabledString;
			itemAttachedDeviceType.SubItems[1].Text = _phyData.AttachedDeviceTypeString;
			itemNegotiatedPhysicalLinkRate.SubItems[1].Text = _phyData.NegotiatedPhysicalLinkRateString;
			itemAttachedSasAddress.SubItems[1].Text = _phyData.AttachedSasAddressString;
			itemProgrammedMinimumPhysicalLinkRate.SubItems[1].Text = _phyData.ProgrammedMinimumPhysicalLinkRateString;
			itemProgrammedMaximumPhysicalLinkRate.SubItems[1].Text = _phyData.ProgrammedMaximumPhysicalLinkRateString;
			itemHardwareMinimumPhysicalLinkRate.SubItems[1].Text = _phyData.HardwareMinimumPhysicalLinkRateString;
			itemHardwareMaximumPhysicalLinkRate.SubItems[1].Text = _phyData.HardwareMaximumPhysicalLinkRateString;
			itemVirtualPhy.SubItems[1].Text = _phyData.VirtualPhyString;
			itemPartialPathwayTimeout.SubItems[1].Text = _phyData.PartialPathwayTimeoutString;
			itemZones.SubItems[1].Text = _phyData.ZonesString;
			itemAttachedSata.SubItems[1].Text = _phyData.AttachedSataString;
			itemSspInitiatorPort.SubItems[1].Text = _phyData.SspInitiatorPortString;
			itemSspTargetPort.SubItems[1].Text = _phyData.SspTargetPortString;
			itemStpInitiatorPort.SubItems[1].Text = _phyData.StpInitiatorPortString;
			itemStpTargetPort.SubItems[1].Text = _phyData.StpTargetPortString;
			itemSmpInitiatorPort.SubItems[1].Text = _phyData.SmpInitiatorPortString;
			itemSmpTargetPort.SubItems[1].Text = _phyData.SmpTargetPortString;
			itemRoutingAttribute.SubItems[1].Text = _phyData.RoutingAttributeString;

			itemPhyRxInvert.SubItems[1].Text = _phyData.PhyRxInvertString;
			itemPhyTxInvert.SubItems[1].Text = _phyData.PhyTxInvertString;
			// The family checked here must match the one used to build the rows, which holds
			// because InitializeItems stores the family it used in _expanderFamily.
			if (_expanderFamily == ExpanderFamily.Family7150)
			{
				// Family7150 signal values come from Configuration1RegisterData, while the counter
				// rows below read PhyData's own strings.
				item7150OobDetectThreshold.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7150OobDetectThresholdString;
				item7150EqualizationLevel.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7150EqualizationLevelString;
				item7150SataTxDriveLevel.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7150SataTxDriveLevelString;
				item7150SataDeEmphasisEnabled.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7150SataDeEmphasisEnabledString;
				item7150SasTxDriveLevel.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7150SasTxDriveLevelString;
				item7150SasDeEmphasisEnabled.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7150SasDeEmphasisEnabledString;
				item7150SataPreEmphasisSelect.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7150SataPreEmphasisSelectString;
				item7150SasPreEmphasisSelect.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7150SasPreEmphasisSelectString;
				itemInvalidDwordCount.SubItems[1].Text = _phyData.InvalidDwordCountString;
				itemDisparityErrorCount.SubItems[1].Text = _phyData.DisparityErrorCountString;
				itemLossOfDwordSyncCount.SubItems[1].Text = _phyData.LossOfDwordSyncCountString;
				itemPhyResetProblemCount.SubItems[1].Text = _phyData.PhyResetProblemCountString;
			}
			else
			{
				item7154OobDetectThreshold.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7154OobDetectThresholdString;
				item7154EqualizationLevel.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7154EqualizationLevelString;
				// Only the four drive-level rows differ between the non-7150 families: Family7154
				// reads Configuration1RegisterData, Family715X_01 reads the _7153_01 strings, and
				// any other family reads the RevC strings.
				if (_expanderFamily == ExpanderFamily.Family7154)
				{
					item7154SataTxDriveLevel1.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7154SataTxDriveLevel1String;
					item7154SataTxDriveLevel2.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7154SataTxDriveLevel2String;
					item7154SasTxDriveLevel1.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7154SasTxDriveLevel1String;
					item7154SasTxDriveLevel2.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7154SasTxDriveLevel2String;
					// Added by 7154 FW v1.07
					if (_fwVersion == "01.07")
						item7154Slew.SubItems[1].Text = _phyData.SlewString;
				}
				else if (_expanderFamily == ExpanderFamily.Family715X_01)
				{
					item7154SataTxDriveLevel1.SubItems[1].Text = _phyData.SataDriveLevel1_7153_01String;
					item7154SataTxDriveLevel2.SubItems[1].Text = _phyData.SataDriveLevel2_7153_01String;
					item7154SasTxDriveLevel1.SubItems[1].Text = _phyData.SasDriveLevel1_7153_01String;
					item7154SasTxDriveLevel2.SubItems[1].Text = _phyData.SasDriveLevel2_7153_01String;
					// Added by 7154 FW v1.07
					if (_fwVersion == "01.07")
						item7154Slew.SubItems[1].Text = _phyData.SlewString;
				}
				else
				{
					item7154SataTxDriveLevel1.SubItems[1].Text = _phyData.SataDriveLevel1_7154RevCString;
					item7154SataTxDriveLevel2.SubItems[1].Text = _phyData.SataDriveLevel2_7154RevCString;
					item7154SasTxDriveLevel1.SubItems[1].Text = _phyData.SasDriveLevel1_7154RevCString;
					item7154SasTxDriveLevel2.SubItems[1].Text = _phyData.SasDriveLevel2_7154RevCString;
					// Added by 7154 FW v1.07
					if (_fwVersion == "01.07")
						item7154Slew.SubItems[1].Text = _phyData.SlewString;
				}
				// The de-emphasis rows, like OOB threshold and equalization above, read
				// Configuration1RegisterData for every non-7150 family.
				item7154SataDeEmphasisSelect.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7154SataDeEmphasisSelectString;
				item7154SasDeEmphasisSelect.SubItems[1].Text = _phyData.Configuration1RegisterData.Family7154SasDeEmphasisSelectString;
			}
		}
	}
}
