using System;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ExpanderSASSwitch
{
	/// <summary>
	/// This class holds all of the information retrieved from the switch and expanders
	/// 
	/// </summary>
	public class ExpanderSwitchData
	{

		/// <summary>
		/// member variables
		/// 
		/// </summary>
		private uint _SasAddressLo = uint.MinValue;
		private uint _SasAddressHi = uint.MinValue;
		private uint _SasAddressLoExp = uint.MinValue;
		private uint _SasAddressHiExp = uint.MinValue;
		private string _SasProductId = "";
		private string _FirmwareRevision = "";
		private string _ProductId = "";
		private string _ProductRev = "";
		private string _VendorId = "";
		private int _PhysicalPhyCount = 0;
		private bool _SspVirtualPhyEnabled = false;
		private uint _SspVirtualPhySasAddressLo = uint.MinValue;
		private uint _SspVirtualPhySasAddressHi = uint.MinValue;
		private int _PowerSupply1 = 0;
		private int _PowerSupply2 = 0;
		private int _CurrentTemperature = 0;
		private int _WarningTemperature = 0;
		private int _FailureTemperature = 0;
		private uint _MaxRouteIndexes = 0;
		private uint _DefaultMaxRouteIndexes = 0;




		/// <summary>
		/// uint    SasAddressLo
		///         (get, set) lower 32-bits of SAS address for this device
		/// 
		/// </summary>
		public uint SasAddressLo { get { return _SasAddressLo; }
									set { _SasAddressLo = value; } }


		/// <summary>
		/// uint    SasAddressHi
		///         (get, set) upper 32-bits of SAS address for this device
		/// 
		/// </summary>
		public uint SasAddressHi { get { return _SasAddressHi; } 
									set { _SasAddressHi = value; } }


		/// <summary>
		/// uint    SasAddressLoExp
		///         (get, set) lower 32-bits of SAS address for this device
		/// 
		/// </summary>
		public uint SasAddressLoExp { get { return _SasAddressLoExp; }
									set { _SasAddressLoExp = value; } }


		/// <summary>
		/// uint    SasAddressHiExp
		///         (get, set) upper 32-bits of SAS address for this device
		/// 
		/// </summary>
		public uint SasAddressHiExp { get { return _SasAddressHiExp; } 
									set { _SasAddressHiExp = value; } }



		/// <summary>
		/// string  SasAddressString
		///         (get) formatted SAS address for this device
		/// 
		/// </summary>
		public string SasAddressString { get { return _SasAddressHi.ToString("X8") + " " + _SasAddressLo.ToString("X8"); } }


		/// <summary>
		/// string  SasAddressStringExp
		///         (get) formatted SAS address for this device
		/// 
		/// </summary>
		public string SasAddressStringExp { get { return _SasAddressHiExp.ToString("X8") + " " + _SasAddressLoExp.ToString("X8"); } }


		/// <summary>
		/// string  SasProductId
		///         (get, set) device type (e.g. 7149)
		/// 
		/// </summary>
		public string SasProductId { get { return _SasProductId; } 
									set { _SasProductId = value; 

										// set expander specific flags
										switch(_SasProductId)
										{
											case "7149":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
												break;
											case "7150":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
												break;
											case "7151":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
												break;
											case "7153":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7154;
												break;
											case "7154":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7154;
												break;
											case "7160":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
												break;
											case "7161":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
												break;
											case "7162":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
												break;
											case "7155":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7154RevC;
												break;
											case "7153_01":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7154RevC;
												break;
											case "7154REVC":
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7154RevC;
												break;
											default:
												CurrentExpander.ExpanderFamily = ExpanderFamily.Family7150;
												break;
										}
			
							} }


		/// <summary>
		/// string  FirmwareRevision
		///         (get) firmware revision (e.g. 31)
		/// 
		/// </summary>
		public string FirmwareRevision { get { return _FirmwareRevision; } }


		/// <summary>
		/// string  ProductId
		///         (get, set) product ID for this device
		/// 
		/// </summary>
		public string ProductId { get { return _ProductId; } 
									set { _ProductId = value; } }



		/// <summary>
		/// string  ProductRev
		///         (get, set) product revision (e.g. 3515EZ)
		/// 
		/// </summary>
		public string ProductRev { get { return _ProductRev; } 
									set { _ProductRev = value; } }


		/// <summary>
		/// string  VendorId
		///         (get, set) vendor ID for this device
		/// 
		/// </summary>
		public string VendorId { get { return _VendorId; } 
									set { _VendorId = value; } }



		/// <summary>
		/// int     PhysicalPhyCount
		///         (get) number of phy's available on the switch
		/// 
		/// </summary>
		public int PhysicalPhyCount { get { return _PhysicalPhyCount; } }


		/// <summary>
		/// string  PhysicalPhyCountString
		///         (get) formatted number of phy's available
		/// 
		/// </summary>
		public string PhysicalPhyCountString { get { return _PhysicalPhyCount.ToString(); } }



		/// <summary>
		/// bool    SspVirtualPhyEnabled
		///         (get, set) enable the Virtual PHY Address
		///          true - if virtual phy is enabled
		///          false - not enabled
		/// 
		/// </summary>
		public bool SspVirtualPhyEnabled { get { return _SspVirtualPhyEnabled; }
									set { _SspVirtualPhyEnabled = value; } }



		/// <summary>
		/// string  SspVirtualPhyEnabledString
		///         (get) formatted boolean for enabled value 
		/// 
		/// </summary>
		public string SspVirtualPhyEnabledString { get { return _SspVirtualPhyEnabled.ToString(); } }



		/// <summary>
		/// uint    SspVirtualPhySasAddressLo
		///         (get) lower 32-bits of the Virtual PHY SAS address
		/// 
		/// </summary>
		public uint SspVirtualPhySasAddressLo { get { return _SspVirtualPhySasAddressLo; } }



		/// <summary>
		/// uint    SspVirtualPhySasAddressHi
		///         (get) upper 32-bits of the Virtual PHY SAS address
		/// 
		/// </summary>
		public uint SspVirtualPhySasAddressHi { get { return _SspVirtualPhySasAddressHi; } }



		/// <summary>
		/// string  SspVirtualPhySasAddressString
		///         (get) formatted Virtual PHY address
		/// 
		/// </summary>
		public string SspVirtualPhySasAddressString { get { return _SspVirtualPhySasAddressHi.ToString("X8") + " " + _SspVirtualPhySasAddressLo.ToString("X8"); } }


		/// <summary>
		/// uint    MaxRouteIndexes
		///         (get, set) the maximum number of route indexes the switch will have access to
		/// 
		/// </summary>
		public uint MaxRouteIndexes { get { return _MaxRouteIndexes; }
									set { _MaxRouteIndexes = value; } }



		/// <summary>
		/// uint    DefaultMaxRouteIndexes
		///         (get, set) the default number of route indexes the switch can have access to
		/// 
		/// </summary>
		public uint DefaultMaxRouteIndexes { get { return _DefaultMaxRouteIndexes; }
									set { _DefaultMaxRouteIndexes = value; } }



		/// <summary>
		/// int     PowerSupply1
		///         (get) value of power supply 1
		/// 
		/// </summary>
		public int PowerSupply1 { get { return (int)(_PowerSupply1 * 10.1); } }


		/// <summary>
		/// string  PowerSupply1String
		///         (get) formatted value of power supply 1
		/// 
		/// </summary>
		public string PowerSupply1String { get { return (PowerSupply1 / 1000d).ToString("F"); } }


		/// <summary>
		/// int     PowerSupply2
		///         (get) value of power supply 2
		/// 
		/// </summary>
		public int PowerSupply2 { get { return (int)(_PowerSupply2 * 10.1); } }


		/// <summary>
		/// string  PowerSupply2String
		///         (get) formatted value of power supply 2
		/// 
		/// </summary>
		public string PowerSupply2String { get { return (PowerSupply2 / 1000d).ToString("F"); } }


		/// <summary>
		/// int     CurrentTemperature
		///         (get) current temperature of the device in Celsius
		/// 
		/// </summary>
		public int CurrentTemperature { get { return _CurrentTemperature; } }


		/// <summary>
		/// string  CurrentTemperatureString
		///         (get) formatted value of current temperature
		/// 
		/// </summary>
		public string CurrentTemperatureString { get { return _CurrentTemperature.ToString(); } }


		/// <summary>
		/// int     WarningTemperature
		///         (get, set) the current temperature warning threshold 
		/// 
		/// </summary>
		public int WarningTemperature { get { return _WarningTemperature; }
									set { _WarningTemperature = value; } }


		/// <summary>
		/// string  WarningTemperatureString
		///         (get) formatted value of warning temperature threshold
		/// 
		/// </summary>
		public string WarningTemperatureString { get { return _WarningTemperature.ToString(); } }


		/// <summary>
		/// int     FailureTemperature
		///         (get, set) the device failure temperature threshold
		/// 
		/// </summary>
		public int FailureTemperature { get { return _FailureTemperature; }
									set { _FailureTemperature = value; } }


		/// <summary>
		/// string  FailureTemperatureString
		///         (get) formatted value of the failure temperature threshold
		/// 
		/// </summary>
		public string FailureTemperatureString { get { return _FailureTemperature.ToString(); } }



		/// <summary>
		/// void    UpdateFromMatchCollectionSwitch(MatchCollection mc)
		///         Takes the processed switch data (MatchCollection) and stores it in the member
		///         variables to be retrieved by other methods of the user interface
		/// 
		/// </summary>
		public void UpdateFromMatchCollectionSwitch(MatchCollection mc)
		{	
			// The firmware reply must split into exactly 14 matches; index 0 is never read, and
			// any other count is treated as an unsupported firmware.
			if(mc.Count == 14)
			{
				// Going through the property rather than the field runs the family switch, so
				// CurrentExpander.ExpanderFamily follows the reported product id; the other fields
				// are written directly.
				this.SasProductId =				mc[1].Value;
				this._FirmwareRevision =		mc[2].Value;
				// Fields 3 to 13 arrive as hex text, so a phy count of "24" stores 36; a non-hex
				// value throws a FormatException out of this method.
				this._PhysicalPhyCount =		Convert.ToInt32(mc[3].Value, 16);
				this._SasAddressHi =			Convert.ToUInt32(mc[4].Value, 16);
				this._SasAddressLo =			Convert.ToUInt32(mc[5].Value, 16);
				// This one field is parsed as decimal, not hex, so only the text "1" enables the
				// virtual phy.
				this._SspVirtualPhyEnabled =	Convert.ToInt32(mc[6].Value) == 1;
				this._SspVirtualPhySasAddressHi = Convert.ToUInt32(mc[7].Value, 16);
				this._SspVirtualPhySasAddressLo = Convert.ToUInt32(mc[8].Value, 16);
				this._PowerSupply1 =			Convert.ToInt32(mc[9].Value, 16);
				this._PowerSupply2 =			Convert.ToInt32(mc[10].Value, 16);
				this._CurrentTemperature =		Convert.ToInt32(mc[11].Value, 16);
				this._WarningTemperature =		Convert.ToInt32(mc[12].Value, 16);
				this._FailureTemperature =		Convert.ToInt32(mc[13].Value, 16);
			}
			else
			{
				MessageBox.Show("Incompatible Firmware Revision for GUI", Application.ProductName,
                   MessageBoxButtons.OK, MessageBoxIcon.Stop);

				// Writes the field directly, so the expander family is left as it was; all other
				// values fall back to zeros so the UI never shows data from an earlier read.
				this._SasProductId =			"Unknown";
				this._FirmwareRevision =		"Unknown";
				this._PhysicalPhyCount =		0;
				this._SasAddressHi =			0;
				this._SasAddressLo =			0;
				this._SspVirtualPhyEnabled =	false;
				this._SspVirtualPhySasAddressHi = 0;
				this._SspVirtualPhySasAddressLo =0;
				this._PowerSupply1 =			0;
				this._PowerSupply2 =			0;
				this._CurrentTemperature =		0;
				this._WarningTemperature =		0;
				this._FailureTemperature =		0;			
			}
		}


		/// <summary>
		/// void    UpdateFromMatchCollectionExpander(MatchCollection mc)
		///         Takes the processed expander data (MatchCollection) and stores it in the member
		///         variables to be retrieved by other methods of the user interface
		/// 
		/// </summary>
		public void UpdateFromMatchCollectionExpander(MatchCollection mc)
		{	
			// Expander replies must split into exactly 16 matches, again skipping index 0; on any
			// other count only the message is shown and every field keeps its previous value.
			if(mc.Count == 16)
			{
				this.SasProductId =				mc[1].Value;
				this._FirmwareRevision =		mc[2].Value;
				this._PhysicalPhyCount =		Convert.ToInt32(mc[3].Value, 16);
				this._SasAddressHiExp =			Convert.ToUInt32(mc[4].Value, 16);
				this._SasAddressLoExp =			Convert.ToUInt32(mc[5].Value, 16);

				// The expander reply carries two addresses: matches 4 and 5 fill the Exp pair,
				// while 6 and 7 fill the main pair that the edit dialogs and
				// BuildRequestParametersExpander use.
				this._SasAddressHi =			Convert.ToUInt32(mc[6].Value, 16);
				this._SasAddressLo =			Convert.ToUInt32(mc[7].Value, 16);
				// Unlike the switch reply, this flag is parsed as hex; "1" and "01" both enable
				// it.
				this._SspVirtualPhyEnabled =	Convert.ToInt32(mc[8].Value, 16) == 1;
				this._SspVirtualPhySasAddressHi = Convert.ToUInt32(mc[9].Value, 16);
				this._SspVirtualPhySasAddressLo = Convert.ToUInt32(mc[10].Value, 16);

				int intResult;

				// Every single quote is stripped from the text, then only spaces are trimmed from
				// both ends, so "'ABC  '" becomes "ABC"; tabs and other whitespace stay.
				StringBuilder sb = new StringBuilder(mc[11].Value);

				intResult = sb.ToString().IndexOf("'",0);

				while(intResult > -1)
				{
					sb.Remove(intResult, 1);

					intResult = sb.ToString().IndexOf("'",0);
				}

				this._ProductId =			sb.ToString().Trim(new char[]{' '});


				// Product revision gets the same quote stripping and space trimming as the product
				// id.
				sb = new StringBuilder(mc[12].Value);
					
				intResult = sb.ToString().IndexOf("'",0);

				while(intResult > -1)
				{
					sb.Remove(intResult, 1);

					intResult = sb.ToString().IndexOf("'",0);
				}
				this._ProductRev =			sb.ToString().Trim(new char[]{' '});

				// Vendor id gets the same quote stripping and space trimming.
				sb = new StringBuilder(mc[13].Value);

				intResult = sb.ToString().IndexOf("'",0);

				while(intResult > -1)
				{
					sb.Remove(intResult, 1);

					intResult = sb.ToString().IndexOf("'",0);
				}
				this._VendorId =			sb.ToString().Trim(new char[]{' '});

				// Both route index counts are hex; DefaultMaxRouteIndexes is the ceiling
				// EditAllExpander checks a new maximum against.
				this._MaxRouteIndexes = Convert.ToUInt32(mc[14].Value, 16);

				this._DefaultMaxRouteIndexes = Convert.ToUInt32(mc[15].Value, 16);

			}
			else
			{
				MessageBox.Show("Incompatible Firmware Revision for GUI", Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Stop);
			}
			
		}


		/// <summary>
		/// string[]    BuildRequestParametersSwitch()
		///             This method takes all of the member variables that the user has edited or may have changed
		///             and builds a parameter list to be sent to the server for processing by the Selrovo chip 
		/// 
		/// </summary>
		/// <returns></returns>
		public string[] BuildRequestParametersSwitch()
		{
			// Element order is the command layout: command name, address high and low as 8 hex
			// digits, then the warning and failure thresholds as at least 2 hex digits each.
			string[] strParams = new string[5];

			strParams[0] = "GUI 2";
			strParams[1] = _SasAddressHi.ToString("X8");
			strParams[2] = _SasAddressLo.ToString("X8");
			// A negative temperature formats as 8 hex digits, not 2, because "X2" on an int only
			// sets the minimum width.
			strParams[3] = _WarningTemperature.ToString("X2");
			strParams[4] = _FailureTemperature.ToString("X2");

			return strParams;
		}


		/// <summary>
		/// string[]    BuildRequestParametersExpander()
		///             This method takes all of the member variables that the user has edited or may have changed
		///             and builds a parameter list to be sent to the server for processing by the Selrovo chip 
		/// 
		/// </summary>
		/// <returns></returns>
		public string[] BuildRequestParametersExpander()
		{
			// Same command name as the switch request, but elements 3 and 4 hold the route index
			// count as at least 4 hex digits and the virtual phy flag as "1" or "0".
			string[] strParams = new string[5];

			strParams[0] = "GUI 2";
			strParams[1] = this.SasAddressHi.ToString("X8");
			strParams[2] = this.SasAddressLo.ToString("X8");
			strParams[3] = this.MaxRouteIndexes.ToString("X4");
			strParams[4] = this.SspVirtualPhyEnabled ? "1": "0";

			return strParams;
		}


		/// <summary>
		/// string[]    BuildAdvRequestParameters()
		///             This method takes all of the member variables that the user has edited or may have changed
		///             and builds a parameter list to be sent to the server for processing by the Selrovo chip 
		/// 
		/// </summary>
		/// <returns></returns>
		public string[] BuildAdvRequestParameters()
		{
			// Identity strings are sent as they are, with no quoting or padding, in the order
			// vendor, revision, product.
			string[] strParams = new string[4];

			strParams[0] = "GUI 12";
			strParams[1] = this.VendorId;
		    strParams[2] = this.ProductRev;
			strParams[3] = this.ProductId;

			return strParams;
		}


		/// <summary>
		/// bool    EditSasAddress()
		///         This method invokes the dialog box that allows the user to edit the SAS address 
		///         of the device
		/// 
		/// </summary>
		/// <returns></returns>
		public bool EditSasAddress()
		{
			bool bSuccess = false;
			frmSasAddress frmSasAddress = new frmSasAddress();

			try
			{
				frmSasAddress.Text = "Selrovo SAS Switch SAS Address";
				frmSasAddress.SasAddressLo = this.SasAddressLo;
				frmSasAddress.SasAddressHi = this.SasAddressHi;
				// The address is copied back only on OK; cancel leaves the stored address
				// unchanged and returns false.
				if(frmSasAddress.ShowDialog() == DialogResult.OK)
				{
					this.SasAddressLo = frmSasAddress.SasAddressLo;
					this.SasAddressHi = frmSasAddress.SasAddressHi;
					bSuccess = true;
				}
			}
			finally
			{
				// Modal forms are not disposed when closed, so the form is disposed here even if
				// ShowDialog throws.
				frmSasAddress.Dispose();
			}

			return bSuccess;
		}


		/// <summary>
		/// bool    EditWarningTemperature()
		///         This method invokes the dialog box that allows the user to edit the warning temperature 
		///         threshold level of the device
		/// 
		/// </summary>
		/// <returns></returns>
		public bool EditWarningTemperature()
		{
			bool bSuccess = false;
			frmTemperature frmTemperature = new frmTemperature();

			try
			{
				frmTemperature.Text = "Warning Threshold";
				frmTemperature.Temperature = this.WarningTemperature;
				if(frmTemperature.ShowDialog() == DialogResult.OK)
				{
					this.WarningTemperature = frmTemperature.Temperature;
					bSuccess = true;
				}
			}
			finally
			{
				frmTemperature.Dispose();
			}

			return bSuccess;
		}


		/// <summary>
		/// bool    EditFailureTemperature()
		///         This method invokes the dialog box that allows the user to edit the failure temperature 
		///         threshold level of the device
		/// 
		/// </summary>
		/// <returns></returns>
		public bool EditFailureTemperature()
		{
			bool bSuccess = false;
			frmTemperature frmTemperature = new frmTemperature();

			try
			{
				frmTemperature.Text = "Failure Threshold";
				frmTemperature.Temperature = this.FailureTemperature;
				if(frmTemperature.ShowDialog() == DialogResult.OK)
				{
					this.FailureTemperature = frmTemperature.Temperature;
					bSuccess = true;
				}
			}
			finally
			{
				frmTemperature.Dispose();
			}

			return bSuccess;
		}


		/// <summary>
		/// bool    EditAllSwitch()
		///         This method invokes the dialog box that allows the user to edit all variables 
		///         of the device
		/// 
		/// </summary>
		/// <returns></returns>
		public bool EditAllSwitch()
		{
			bool bSuccess = false;
			frmSwitchConfig frmSwitchConfig = new frmSwitchConfig();

			try
			{
				frmSwitchConfig.SasAddressLo = this.SasAddressLo;
				frmSwitchConfig.SasAddressHi = this.SasAddressHi;
				frmSwitchConfig.WarningTemperature = this.WarningTemperature;
				frmSwitchConfig.FailureTemperature = this.FailureTemperature;
				// All four values are copied back together only on OK, with no range checks here.
				if(frmSwitchConfig.ShowDialog() == DialogResult.OK)
				{
					this.SasAddressLo = frmSwitchConfig.SasAddressLo;
					this.SasAddressHi = frmSwitchConfig.SasAddressHi;
					this.WarningTemperature = frmSwitchConfig.WarningTemperature;
					this.FailureTemperature = frmSwitchConfig.FailureTemperature;
					bSuccess = true;
				}
			}
			finally
			{
				frmSwitchConfig.Dispose();
			}

			return bSuccess;
		}


		/// <summary>
		/// bool    EditAllExpander()
		///         This method invokes the dialog box that allows the user to edit all variables related
		///         the expander firmware
		/// 
		/// </summary>
		/// <returns></returns>
		public bool EditAllExpander()
		{
			bool bSuccess = false;
			frmExpanderConfig frmExpanderConfig = new frmExpanderConfig();

			try
			{
				frmExpanderConfig.Text = "Selrovo SAS Expander Configuration";
				frmExpanderConfig.SasAddressLo = this.SasAddressLo;
				frmExpanderConfig.SasAddressHi = this.SasAddressHi;
				frmExpanderConfig.ProductId = this.ProductId;
				frmExpanderConfig.ProductRev = this.ProductRev;
				frmExpanderConfig.VendorId = this.VendorId;
				frmExpanderConfig.MaxRouteIndexes = this.MaxRouteIndexes;
				frmExpanderConfig.SspVirtualPhyEnabled = this.SspVirtualPhyEnabled;

				if(frmExpanderConfig.ShowDialog() == DialogResult.OK)
				{
					// A maximum above the device default is rejected: false is returned and every
					// value keeps its old setting.
					if(frmExpanderConfig.MaxRouteIndexes > this.DefaultMaxRouteIndexes)
					{
						return bSuccess;
					}

					this.SasAddressLo = frmExpanderConfig.SasAddressLo;
					this.SasAddressHi = frmExpanderConfig.SasAddressHi;
					this.ProductId = frmExpanderConfig.ProductId;
					this.ProductRev = frmExpanderConfig.ProductRev;
					this.VendorId = frmExpanderConfig.VendorId;
					this.SspVirtualPhyEnabled = frmExpanderConfig.SspVirtualPhyEnabled;
					this.MaxRouteIndexes = frmExpanderConfig.MaxRouteIndexes;
					bSuccess = true;
				}
			}
			finally
			{
				// Still runs on the early return above, so the dialog is always disposed.
				frmExpanderConfig.Dispose();
			}

			return bSuccess;
		}


	}
}
