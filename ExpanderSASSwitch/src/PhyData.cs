/*
 * Holds the state of a single PHY on an expander or a switch: its identity, link rates, zones,
 * port capabilities, error counters and signal drive levels. Update methods parse a regex
 * MatchCollection of mostly hexadecimal fields into the typed properties, and the switch and
 * expander formats differ in field count. The String properties turn those values into display
 * text. Each Edit method opens a modal dialog preloaded with the current value and copies the
 * result back on OK. The BuildRequest methods then turn the state back into ordered parameter
 * arrays that start with "GUI 4" or "GUI 13".
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;

namespace ExpanderSASSwitch
{
    public class PhyData
    {
        /// <summary>
        /// Set once by the constructor and only handed on to the zone dialog in EditZones; nothing
        /// else in this class reads it.
        /// </summary>
        private int expanderOrSwitch;

        private int _PhyIdentifier;
        private bool _PhyEnabled;
        private AttachedDeviceType _AttachedDeviceType;
        private LinkRate _NegotiatedPhysicalLinkRate;
        private uint _AttachedSasAddressLo;
        private uint _AttachedSasAddressHi;
        private LinkRate _ProgrammedMinimumPhysicalLinkRate;
        private LinkRate _ProgrammedMaximumPhysicalLinkRate;
        private LinkRate _HardwareMinimumPhysicalLinkRate;
        private LinkRate _HardwareMaximumPhysicalLinkRate;
        private SlewLevel _Slew;
        private bool _VirtualPhy;
        private int _PartialPathwayTimeout;
        /// <summary>
        /// The constructor sizes this to 9 bits, while both update methods replace it with a 36-bit
        /// array whose first 9 bits alone carry zone data. ZonesString and both BuildRequest
        /// methods read indexes 0 to 8, so any array assigned here must hold at least 9 bits or
        /// those members throw ArgumentOutOfRangeException.
        /// </summary>
        private BitArray _Zones;
        private bool _AttachedSata;
        private bool _SspInitiatorPort;
        private bool _SspTargetPort;
        private bool _StpInitiatorPort;
        private bool _StpTargetPort;
        private bool _SmpInitiatorPort;
        private bool _SmpTargetPort;
        private RoutingAttribute _RoutingAttribute;


        /// <summary>
        /// Created eagerly so the update and build methods can write and read the register value
        /// without a null check; the public setter can still replace this instance with another
        /// one.
        /// </summary>
        private Configuration1RegisterData _Configuration1RegisterData = new Configuration1RegisterData();

        private UInt32 _InvalidDwordCount;
        private UInt32 _DisparityErrorCount;
        private UInt32 _LossOfDwordSyncCount;
        private UInt32 _PhyResetProblemCount;

        /// <summary>
        /// One-shot request flag: BuildRequestParametersExpander sends it as parameter 9 and then
        /// clears it, so a reset goes out in only one built request.
        /// </summary>
        private Boolean _ResetAllErrorCounters = false;

        private Boolean _PhyRxInvert;
        private Boolean _PhyTxInvert;

        /// <summary>
        /// Raw drive-level codes, not millivolts. The expander update fills these four fields for
        /// both Family715X_01 and Family7154RevC, and each code is shown through one of two lookup
        /// tables depending on the family.
        /// </summary>
        private Int32 _SasDriveLevel1_7153_01;
        private Int32 _SasDriveLevel2_7153_01;
        private Int32 _SataDriveLevel1_7153_01;
        private Int32 _SataDriveLevel2_7153_01;

        /// <summary>
        /// Overwritten by the constructor; it decides how many fields
        /// UpdateFromMatchCollectionExpander expects and whether drive levels and slew are read.
        /// </summary>
        private ExpanderFamily _expanderFamily = ExpanderFamily.Family7150;

        /// <summary>
        /// The zone array starts as 9 cleared bits so ZonesString and the build methods work before
        /// any update has run.
        /// </summary>
        public PhyData(ExpanderFamily expanderFamily, int expanderSwitch)
        {
            _Zones = new BitArray(9, false);
            _expanderFamily = expanderFamily;
            expanderOrSwitch = expanderSwitch;
        }

        /// <summary>
        /// Call this before UpdateFromMatchCollectionExpander when the family changes, because the
        /// family fixes the field count that method accepts (33 or 29) and which optional fields it
        /// reads.
        /// </summary>
        public void SetExpanderFamily(ExpanderFamily expanderFamily)
        {
            _expanderFamily = expanderFamily;
        }

        public int PhyIdentifier
        {
            get { return _PhyIdentifier; }
            set { _PhyIdentifier = value; }
        }
        /// <summary>
        /// A negative identifier is shown as "Not Selected"; the failed-parse path of
        /// UpdateFromMatchCollectionSwitch sets the identifier to -1 and so lands here.
        /// </summary>
        public string PhyIdentifierString
        {
            get
            {
                if (_PhyIdentifier < 0)
                    return "Not Selected";
                else
                    return _PhyIdentifier.ToString();
            }
        }
        public bool PhyEnabled
        {
            get { return _PhyEnabled; }
            set { _PhyEnabled = value; }
        }
        public string PhyEnabledString
        {
            get { return _PhyEnabled.ToString(); }
        }
        public AttachedDeviceType AttachedDeviceType
        {
            get { return _AttachedDeviceType; }
            set { _AttachedDeviceType = value; }
        }
        public string AttachedDeviceTypeString
        {
            get 
            {
                // NoDeviceAttached and any unlisted enum value both fall to the default text.
                switch (_AttachedDeviceType)
                {
                    case AttachedDeviceType.EndDevice:
                        return "End Device";
                    case AttachedDeviceType.EdgeExpanderDevice:
                        return  "Edge Expander Device";
                    case AttachedDeviceType.FanoutExpanderDevice:
                        return "Fanout Expander Device";
                    default:
                        return "No Device Attached";
                }
            }
        }
        public LinkRate NegotiatedPhysicalLinkRate
        {
            get { return _NegotiatedPhysicalLinkRate; }
            set { _NegotiatedPhysicalLinkRate = value; }
        }
        public string NegotiatedPhysicalLinkRateString
        {
            get
            {
                // Only the two plain rates have text here; the slew-on variants and Unknown all
                // display as "Unknown".
                switch (_NegotiatedPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                        return "1.5 Gbps";
                    case LinkRate.Rate_3_0GBPS:
                        return "3.0 Gbps";
                    default:
                        return "Unknown";
                }
            }
        }
        public UInt32 AttachedSasAddressLo
        {
            get { return _AttachedSasAddressLo; }
            set { _AttachedSasAddressLo = value; }
        }
        public UInt32 AttachedSasAddressHi
        {
            get { return _AttachedSasAddressHi; }
            set { _AttachedSasAddressHi = value; }
        }
        public String AttachedSasAddressString
        {
            // High word first, each as 8 uppercase hex digits with a space between, so Hi 0x12AB
            // and Lo 0x34 give "000012AB 00000034".
            get { return _AttachedSasAddressHi.ToString("X8") + " " + _AttachedSasAddressLo.ToString("X8"); }
        }
        public LinkRate ProgrammedMinimumPhysicalLinkRate
        {
            get { return _ProgrammedMinimumPhysicalLinkRate; }
            set { _ProgrammedMinimumPhysicalLinkRate = value; }
        }
        public SlewLevel Slew
        {
            get { return _Slew; }
            set { _Slew = value; }
        }
        public String SlewString
        {
            get
            {
                // Produces "True"/"False" text; any value other than Slew_ON reads as "False".
                switch (_Slew)
                {
                    case SlewLevel.Slew_OFF:
                        return "False";
                    case SlewLevel.Slew_ON:
                        return "True";
                    default:
                        return "False";
                }
            }
        }
        public String ProgrammedMinimumPhysicalLinkRateString
        {
            get
            {
                // The slew-on variants display as their base speed because slew is shown
                // separately by SlewString; Unknown and any other value display as "1.5 Gbps".
                switch (_ProgrammedMinimumPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                        return "1.5 Gbps";
                    case LinkRate.Rate_3_0GBPS:
                        return "3.0 Gbps";
                    case LinkRate.Rate_1_5GBPS_SLEWON:
                        return "1.5 Gbps";
                    case LinkRate.Rate_3_0GBPS_SLEWON:
                        return "3.0 Gbps";
                    default:
                        return "1.5 Gbps";
                }
            }
        }
        public LinkRate ProgrammedMaximumPhysicalLinkRate
        {
            get { return _ProgrammedMaximumPhysicalLinkRate; }
            set { _ProgrammedMaximumPhysicalLinkRate = value; }
        }
        public String ProgrammedMaximumPhysicalLinkRateString
        {
            get
            {
                // Unlike the minimum, this has no slew cases, so slew-on variants and Unknown all
                // display as "3.0 Gbps" through the default.
                switch (_ProgrammedMaximumPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                        return "1.5 Gbps";
                    case LinkRate.Rate_3_0GBPS:
                        return "3.0 Gbps";
                    default:
                        return "3.0 Gbps";
                }
            }
        }
        public LinkRate HardwareMinimumPhysicalLinkRate
        {
            get { return _HardwareMinimumPhysicalLinkRate; }
            set { _HardwareMinimumPhysicalLinkRate = value; }
        }
        public String HardwareMinimumPhysicalLinkRateString
        {
            get
            {
                // Any value other than the two plain rates, Unknown included, is shown as "Not
                // Programmable".
                switch (_HardwareMinimumPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                        return "1.5 Gbps";
                    case LinkRate.Rate_3_0GBPS:
                        return "3.0 Gbps";
                    default:
                        return "Not Programmable";
                }
            }
        }
        public LinkRate HardwareMaximumPhysicalLinkRate
        {
            get { return _HardwareMaximumPhysicalLinkRate; }
            set { _HardwareMaximumPhysicalLinkRate = value; }
        }
        public String HardwareMaximumPhysicalLinkRateString
        {
            get
            {
                // Reads through the property rather than the field; the value is the same.
                switch (HardwareMaximumPhysicalLinkRate)
                {
                    case LinkRate.Rate_1_5GBPS:
                        return "1.5 Gbps";
                    case LinkRate.Rate_3_0GBPS:
                        return "3.0 Gbps";
                    default:
                        return "Not Programmable";
                }
            }
        }
        public bool VirtualPhy
        {
            get { return _VirtualPhy; }
            set { _VirtualPhy = value; }
        }
        public String VirtualPhyString
        {
            get { return _VirtualPhy.ToString(); }
        }
        public int PartialPathwayTimeout
        {
            get { return _PartialPathwayTimeout; }
            set { _PartialPathwayTimeout = value; }
        }
        public String PartialPathwayTimeoutString
        {
            get { return _PartialPathwayTimeout.ToString(); }
        }
        public BitArray Zones
        {
            get { return _Zones; }
            set { _Zones = value; }
        }
        public String ZonesString
        {
            get
            {
                // Lists the indexes of the set bits among the first 9 as comma-separated text, so
                // bits 0, 3 and 8 give "0,3,8"; no set bits gives an empty string.
                StringBuilder display = new StringBuilder();

                for (int i = 0; i < 9; i++)
                {
                    if (_Zones[i] == true)
                    {
                        // The comma goes before every entry except the first, so there is no
                        // leading or trailing separator.
                        if (display.Length > 0)
                            display.Append(",");
                        display.Append(i.ToString());
                    }
                }

                return display.ToString();
            }
        }
        public bool AttachedSata
        {
            get { return _AttachedSata; }
            set { _AttachedSata = value; }
        }
        public String AttachedSataString
        {
            get { return _AttachedSata.ToString(); }
        }
        public bool SspInitiatorPort
        {
            get { return _SspInitiatorPort; }
            set { _SspInitiatorPort = value; }
        }
        public String SspInitiatorPortString
        {
            get { return _SspInitiatorPort.ToString(); }
        }
        public bool SspTargetPort
        {
            get { return _SspTargetPort; }
            set { _SspTargetPort = value; }
        }
        public String SspTargetPortString
        {
            get { return _SspTargetPort.ToString(); }
        }
        public bool StpInitiatorPort
        {
            get { return _StpInitiatorPort; }
            set { _StpInitiatorPort = value; }
        }
        public String StpInitiatorPortString
        {
            get { return _StpInitiatorPort.ToString(); }
        }
        public bool StpTargetPort
        {
            get { return _StpTargetPort; }
            set { _StpTargetPort = value; }
        }
        public String StpTargetPortString
        {
            get { return _StpTargetPort.ToString(); }
        }
        public bool SmpInitiatorPort
        {
            get { return _SmpInitiatorPort; }
            set { _SmpInitiatorPort = value; }
        }
        public String SmpInitiatorPortString
        {
            get { return _SmpInitiatorPort.ToString(); }
        }
        public bool SmpTargetPort
        {
            get { return _SmpTargetPort; }
            set { _SmpTargetPort = value; }
        }
        public String SmpTargetPortString
        {
            get { return _SmpTargetPort.ToString(); }
        }
        public RoutingAttribute RoutingAttribute
        {
            get { return _RoutingAttribute; }
            set { _RoutingAttribute = value; }
        }
        public String RoutingAttributeString
        {
            get
            {
                switch (_RoutingAttribute)
                {
                    case RoutingAttribute.Subtractive:
                        return "Subtractive";
                    case RoutingAttribute.Table:
                        return "Table";
                    default:
                        return "Direct";
                }
            }
        }
        public Configuration1RegisterData Configuration1RegisterData
        {
            get { return _Configuration1RegisterData; }
            set { _Configuration1RegisterData = value; }
        }
        public UInt32 InvalidDwordCount
        {
            get { return _InvalidDwordCount; }
            set { _InvalidDwordCount = value; }
        }
        public String InvalidDwordCountString
        {
            get { return _InvalidDwordCount.ToString("X8"); }
        }
        public UInt32 DisparityErrorCount
        {
            get { return _DisparityErrorCount; }
            set { _DisparityErrorCount = value; }
        }
        public String DisparityErrorCountString
        {
            get { return _DisparityErrorCount.ToString("X8"); }
        }
        public UInt32 LossOfDwordSyncCount
        {
            get { return _LossOfDwordSyncCount; }
            set { _LossOfDwordSyncCount = value; }
        }
        public String LossOfDwordSyncCountString
        {
            get { return _LossOfDwordSyncCount.ToString("X8"); }
        }
        public UInt32 PhyResetProblemCount
        {
            get { return _PhyResetProblemCount; }
            set { _PhyResetProblemCount = value; }
        }
        public String PhyResetProblemCountString
        {
            get { return _PhyResetProblemCount.ToString("X8"); }
        }


        public Int32 SasDriveLevel1_7153_01
        {
            get { return _SasDriveLevel1_7153_01; }
            set { _SasDriveLevel1_7153_01 = value; }
        }

        public String SasDriveLevel1_7153_01String
        {
            get 
            {
                // Code table for Family715X_01: codes 0–3 and 8–11 are listed, and any other code
                // falls to "510 mV", the same text as code 8.
                switch (SasDriveLevel1_7153_01)
                {
                    case 0:
                        return "615 mV";
                    case 1:
                        return "1035 mV";
                    case 2:
                        return "1414 mV";
                    case 3:
                        return "Reserved";
                    case 8:
                        return "510 mV";
                    case 9:
                        return "859 mV";
                    case 10:
                        return "1199 mV";
                    case 11:
                        return "Reserved";
                    default:
                        return "510 mV";
                }
            }
        }

        /// <summary>
        /// Same backing field as SasDriveLevel1_7153_01String but decoded with the Family7154RevC
        /// table; unlisted codes, such as the odd values from 17 upward, display as "1759 mV", the
        /// same text as code 5.
        /// </summary>
        public String SasDriveLevel1_7154RevCString
        {
            get
            {
                switch (SasDriveLevel1_7153_01)
                {
                    case 0:
                        return "567 mV";
                    case 1:
                        return "915 mV";
                    case 2:
                        return "956 mV";
                    case 3:
                        return "1480 mV";
                    case 4:
                        return "1325 mV";
                    case 5:
                        return "1759 mV";
                    case 6:
                        return "781 mV";
                    case 7:
                        return "1248 mV";
                    case 16:
                        return "503 mV";
                    case 18:
                        return "848 mV";
                    case 20:
                        return "1185 mV";
                    case 22:
                        return "691 mV";
                    default:
                        return "1759 mV";
                }
            }
        }

        public Int32 SasDriveLevel2_7153_01
        {
            get { return _SasDriveLevel2_7153_01; }
            set { _SasDriveLevel2_7153_01 = value; }
        }

        public String SasDriveLevel2_7153_01String
        {
            get
            {
                switch (SasDriveLevel2_7153_01)
                {
                    case 0:
                        return "615 mV";
                    case 1:
                        return "1035 mV";
                    case 2:
                        return "1414 mV";
                    case 3:
                        return "Reserved";
                    case 8:
                        return "510 mV";
                    case 9:
                        return "859 mV";
                    case 10:
                        return "1199 mV";
                    case 11:
                        return "Reserved";
                    default:
                        return "510 mV";
                }
            }
        }

        /// <summary>
        /// Family7154RevC decoding of the second SAS level; its default is "1759 mV" like the first
        /// SAS level.
        /// </summary>
        public String SasDriveLevel2_7154RevCString
        {
            get
            {
                switch (SasDriveLevel2_7153_01)
                {
                    case 0:
                        return "567 mV";
                    case 1:
                        return "915 mV";
                    case 2:
                        return "956 mV";
                    case 3:
                        return "1480 mV";
                    case 4:
                        return "1325 mV";
                    case 5:
                        return "1759 mV";
                    case 6:
                        return "781 mV";
                    case 7:
                        return "1248 mV";
                    case 16:
                        return "503 mV";
                    case 18:
                        return "848 mV";
                    case 20:
                        return "1185 mV";
                    case 22:
                        return "691 mV";
                    default:
                        return "1759 mV";
                }
            }
        }

        public Int32 SataDriveLevel1_7153_01
        {
            get { return _SataDriveLevel1_7153_01; }
            set { _SataDriveLevel1_7153_01 = value; }
        }

        public String SataDriveLevel1_7153_01String
        {
            get
            {
                switch (SataDriveLevel1_7153_01)
                {
                    case 0:
                        return "615 mV";
                    case 1:
                        return "1035 mV";
                    case 2:
                        return "1414 mV";
                    case 3:
                        return "Reserved";
                    case 8:
                        return "510 mV";
                    case 9:
                        return "859 mV";
                    case 10:
                        return "1199 mV";
                    case 11:
                        return "Reserved";
                    default:
                        return "510 mV";
                }
            }
        }

        /// <summary>
        /// Family7154RevC decoding of the first SATA level; here an unlisted code displays as "691
        /// mV", the same text as code 22, not the "1759 mV" used by the SAS tables.
        /// </summary>
        public String SataDriveLevel1_7154RevCString
        {
            get
            {
                switch (SataDriveLevel1_7153_01)
                {
                    case 0:
                        return "567 mV";
                    case 1:
                        return "915 mV";
                    case 2:
                        return "956 mV";
                    case 3:
                        return "1480 mV";
                    case 4:
                        return "1325 mV";
                    case 5:
                        return "1759 mV";
                    case 6:
                        return "781 mV";
                    case 7:
                        return "1248 mV";
                    case 16:
                        return "503 mV";
                    case 18:
                        return "848 mV";
                    case 20:
                        return "1185 mV";
                    case 22:
                        return "691 mV";
                    default:
                        return "691 mV";
                }
            }
        }

        public Int32 SataDriveLevel2_7153_01
        {
            get { return _SataDriveLevel2_7153_01; }
            set { _SataDriveLevel2_7153_01 = value; }
        }

        public String SataDriveLevel2_7153_01String
        {
            get
            {
                switch (SataDriveLevel2_7153_01)
                {
                    case 0:
                        return "615 mV";
                    case 1:
                        return "1035 mV";
                    case 2:
                        return "1414 mV";
                    case 3:
                        return "Reserved";
                    case 8:
                        return "510 mV";
                    case 9:
                        return "859 mV";
                    case 10:
                        return "1199 mV";
                    case 11:
                        return "Reserved";
                    default:
                        return "510 mV";
                }
            }
        }

        /// <summary>
        /// Family7154RevC decoding of the second SATA level, with the same "691 mV" default as the
        /// first SATA level.
        /// </summary>
        public String SataDriveLevel2_7154RevCString
        {
            get
            {
                switch (SataDriveLevel2_7153_01)
                {
                    case 0:
                        return "567 mV";
                    case 1:
                        return "915 mV";
                    case 2:
                        return "956 mV";
                    case 3:
                        return "1480 mV";
                    case 4:
                        return "1325 mV";
                    case 5:
                        return "1759 mV";
                    case 6:
                        return "781 mV";
                    case 7:
                        return "1248 mV";
                    case 16:
                        return "503 mV";
                    case 18:
                        return "848 mV";
                    case 20:
                        return "1185 mV";
                    case 22:
                        return "691 mV";
                    default:
                        return "691 mV";
                }
            }
        }

        public Boolean PhyRxInvert
        {
            get { return _PhyRxInvert; }
            set { _PhyRxInvert = value; }
        }

        public String PhyRxInvertString
        {
            get { return _PhyRxInvert.ToString(); }
        }

        public String PhyTxInvertString
        {
            get { return _PhyTxInvert.ToString(); }
        }

        public Boolean PhyTxInvert
        {
            get { return _PhyTxInvert; }
            set { _PhyTxInvert = value; }
        }

        /// <summary>
        /// Read and cleared by BuildRequestParametersExpander; the switch request array has no slot
        /// for it.
        /// </summary>
        public Boolean ResetAllErrorCounters
        {
            get { return _ResetAllErrorCounters; }
            set { _ResetAllErrorCounters = value; }
        }

        /// <summary>
        /// Parses a switch PHY record of exactly 25 matches; index 0 is never read, and fields 1 to
        /// 24 map to fixed positions. Any other count shows a modal error and then resets the
        /// identity, rates, flags and counters to defaults. In both cases the zone bits are then
        /// rebuilt from tempZones. On success this path reads no error counters, drive levels or
        /// slew, so those keep whatever values they held before.
        /// </summary>
        public void UpdateFromMatchCollectionSwitch(MatchCollection mc)
        {
            UInt32 tempZones;

            if (mc.Count == 25)
            {
                // Every field except 2 is parsed as hex; a value that is not valid in its base
                // throws, and properties assigned before that point keep their new values because
                // nothing rolls them back.
                PhyIdentifier = Convert.ToInt32(mc[1].Value, 16);
                // Field 2 is parsed as decimal here but as hex in the expander path; for the
                // expected "0" or "1" both give the same result.
                PhyEnabled = (Convert.ToInt32(mc[2].Value)) == 1 ? true : false;
                AttachedSasAddressHi = Convert.ToUInt32(mc[5].Value, 16);
                AttachedSasAddressLo = Convert.ToUInt32(mc[6].Value, 16);
                VirtualPhy = Convert.ToInt32(mc[11].Value, 16) == 1 ? true : false;
                PartialPathwayTimeout = Convert.ToInt32(mc[12].Value, 16);
                tempZones = Convert.ToUInt32(mc[13].Value, 16);
                AttachedSata = Convert.ToInt32(mc[14].Value, 16) == 1 ? true : false;
                SspInitiatorPort = Convert.ToInt32(mc[15].Value, 16) == 1 ? true : false;
                SspTargetPort = Convert.ToInt32(mc[16].Value, 16) == 1 ? true : false;
                StpInitiatorPort = Convert.ToInt32(mc[17].Value, 16) == 1 ? true : false;
                StpTargetPort = Convert.ToInt32(mc[18].Value, 16) == 1 ? true : false;
                SmpInitiatorPort = Convert.ToInt32(mc[19].Value, 16) == 1 ? true : false;
                SmpTargetPort = Convert.ToInt32(mc[20].Value, 16) == 1 ? true : false;
                RoutingAttribute = MatchStringToRoutingAttribute(mc[21].Value);

                // Written into the existing register object instead of replacing it, so any holder
                // of that object sees the new value.
                Configuration1RegisterData.Configuration1RegisterValue = Convert.ToUInt32(mc[22].Value, 16);

                PhyRxInvert = Convert.ToUInt32(mc[23].Value, 16) == 1 ? true : false;
                PhyTxInvert = Convert.ToUInt32(mc[24].Value, 16) == 1 ? true : false;

                // The rate and device-type fields are decoded after the flag fields; none of these
                // assignments depends on another, so the order does not change the result.
                NegotiatedPhysicalLinkRate = MatchStringToLinkRate(mc[4].Value);
                AttachedDeviceType = MatchStringToAttachedDeviceType(mc[3].Value);
                ProgrammedMinimumPhysicalLinkRate = MatchStringToLinkRate(mc[7].Value);
                ProgrammedMaximumPhysicalLinkRate = MatchStringToLinkRate(mc[8].Value);
                HardwareMinimumPhysicalLinkRate = MatchStringToLinkRate(mc[9].Value);
                HardwareMaximumPhysicalLinkRate = MatchStringToLinkRate(mc[10].Value);
            }
            else
            {
                // Shown before the defaults are applied; this call blocks until the user closes
                // the box.
                System.Windows.Forms.MessageBox.Show("Incompatible Firmware Revision for GUI", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                PhyIdentifier = -1;
                PhyEnabled = false;
                AttachedDeviceType = AttachedDeviceType.NoDeviceAttached;
                NegotiatedPhysicalLinkRate = LinkRate.Unknown;
                AttachedSasAddressHi = 0;
                AttachedSasAddressLo = 0;
                ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS;
                ProgrammedMaximumPhysicalLinkRate = LinkRate.Rate_3_0GBPS;
                HardwareMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS;
                HardwareMaximumPhysicalLinkRate = LinkRate.Rate_3_0GBPS;
                VirtualPhy = false;
                PartialPathwayTimeout = 0;
                // Zeroing tempZones makes the shared loop below clear all nine zone bits on the
                // failure path.
                tempZones = 0;
                AttachedSata = false;
                SspInitiatorPort = false;
                SspTargetPort = false;
                StpInitiatorPort = false;
                StpTargetPort = false;
                SmpInitiatorPort = false;
                SmpTargetPort = false;
                RoutingAttribute = RoutingAttribute.Direct;

                // Clear all Statistics Counters
                InvalidDwordCount = 0;
                DisparityErrorCount = 0;
                LossOfDwordSyncCount = 0;
                PhyResetProblemCount = 0;
            }

            // Only bits 0–8 are copied from the packed value, so tempZones 0x105 sets zones 0, 2
            // and 8; bits 9–35 stay false and higher bits of tempZones are ignored.
            BitArray ba = new BitArray(36);

            for (int i = 0; i < 9; i++)
            {
                UInt32 bit = 1u << i;
                ba[i] = ((tempZones & bit) == 0) ? false : true;
            }

            Zones = ba;
        }
        /// <summary>
        /// Parses an expander PHY record; the expected match count depends on the family: 33 for
        /// Family715X_01 and Family7154RevC, 29 for the rest. On a count mismatch it shows an error
        /// and returns with every property untouched, unlike the switch path, which resets to
        /// defaults.
        /// </summary>
        public void UpdateFromMatchCollectionExpander(MatchCollection mc)
        {
            UInt32 tempZones;

            if (_expanderFamily == ExpanderFamily.Family715X_01 || _expanderFamily == ExpanderFamily.Family7154RevC)
            {
                if (mc.Count != 33)
                {
                    System.Windows.Forms.MessageBox.Show("Incompatible Firmware Revision for GUI", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }
            else
            {
                if (mc.Count != 29)
                {
                    System.Windows.Forms.MessageBox.Show("Incompatible Firmware Revision for GUI", System.Windows.Forms.Application.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    return;
                }
            }

            PhyIdentifier = Convert.ToInt32(mc[1].Value, 16);
            // Unlike the switch parser, field 2 is parsed as hex here.
            PhyEnabled = (Convert.ToInt32(mc[2].Value, 16)) == 1 ? true : false;

            AttachedDeviceType = MatchStringToAttachedDeviceType(mc[3].Value);
            NegotiatedPhysicalLinkRate = MatchStringToLinkRate(mc[4].Value);
            AttachedSasAddressHi = Convert.ToUInt32(mc[5].Value, 16);
            AttachedSasAddressLo = Convert.ToUInt32(mc[6].Value, 16);
            ProgrammedMinimumPhysicalLinkRate = MatchStringToLinkRate(mc[7].Value);
            ProgrammedMaximumPhysicalLinkRate = MatchStringToLinkRate(mc[8].Value);
            HardwareMinimumPhysicalLinkRate = MatchStringToLinkRate(mc[9].Value);
            HardwareMaximumPhysicalLinkRate = MatchStringToLinkRate(mc[10].Value);
            VirtualPhy = Convert.ToInt32(mc[11].Value, 16) == 1 ? true : false;
            PartialPathwayTimeout = Convert.ToInt32(mc[12].Value, 16);
            tempZones = Convert.ToUInt32(mc[13].Value, 16);
            AttachedSata = Convert.ToInt32(mc[14].Value, 16) == 1 ? true : false;
            SspInitiatorPort = Convert.ToInt32(mc[15].Value, 16) == 1 ? true : false;
            SspTargetPort = Convert.ToInt32(mc[16].Value, 16) == 1 ? true : false;
            StpInitiatorPort = Convert.ToInt32(mc[17].Value, 16) == 1 ? true : false;
            StpTargetPort = Convert.ToInt32(mc[18].Value, 16) == 1 ? true : false;
            SmpInitiatorPort = Convert.ToInt32(mc[19].Value, 16) == 1 ? true : false;
            SmpTargetPort = Convert.ToInt32(mc[20].Value, 16) == 1 ? true : false;
            RoutingAttribute = MatchStringToRoutingAttribute(mc[21].Value);

            Configuration1RegisterData.Configuration1RegisterValue = Convert.ToUInt32(mc[22].Value, 16);

            // Fields 23–26 carry the four error counters as hex; the switch format has no such
            // fields.
            InvalidDwordCount = Convert.ToUInt32(mc[23].Value, 16);
            DisparityErrorCount = Convert.ToUInt32(mc[24].Value, 16);
            LossOfDwordSyncCount = Convert.ToUInt32(mc[25].Value, 16);
            PhyResetProblemCount = Convert.ToUInt32(mc[26].Value, 16);

            PhyRxInvert = Convert.ToUInt32(mc[27].Value, 16) == 1 ? true : false;
            PhyTxInvert = Convert.ToUInt32(mc[28].Value, 16) == 1 ? true : false;

            // Only the 33-field families carry the four drive-level codes in fields 29–32; for
            // other families the drive-level properties keep their earlier values.
            if (_expanderFamily == ExpanderFamily.Family715X_01 || _expanderFamily == ExpanderFamily.Family7154RevC)
            {
                SasDriveLevel1_7153_01 = Convert.ToInt32(mc[29].Value, 16);
                SasDriveLevel2_7153_01 = Convert.ToInt32(mc[30].Value, 16);
                SataDriveLevel1_7153_01 = Convert.ToInt32(mc[31].Value, 16);
                SataDriveLevel2_7153_01 = Convert.ToInt32(mc[32].Value, 16);
            }

            // Slew is not a separate field; it is derived from field 7, the same field decoded
            // into the programmed minimum rate, so codes 0x06 and 0x07 mean slew on. Families
            // outside these three leave Slew unchanged.
            if (_expanderFamily == ExpanderFamily.Family715X_01 || 
                _expanderFamily == ExpanderFamily.Family7154RevC || 
                _expanderFamily == ExpanderFamily.Family7154)
                Slew = MatchStringToSlew(mc[7].Value);

            // Same 9-bit unpacking as the switch path, again into a 36-bit array.
            BitArray ba = new BitArray(36);

            for (int i = 0; i < 9; i++)
            {
                UInt32 bit = 1u << i;
                ba[i] = ((tempZones & bit) == 0) ? false : true;
            }

            Zones = ba;
        }
        /// <summary>
        /// Decodes the slew part of a rate code: 0x06 and 0x07 mean on, while 0x08, 0x09 and every
        /// other value mean off.
        /// </summary>
        public SlewLevel MatchStringToSlew(String match)
        {
            switch (Convert.ToInt32(match, 16))
            {
                case 0x08:
                    return SlewLevel.Slew_OFF;
                case 0x09:
                    return SlewLevel.Slew_OFF;
                case 0x06:
                    return SlewLevel.Slew_ON;
                case 0x07:
                    return SlewLevel.Slew_ON;
                default:
                    return SlewLevel.Slew_OFF;
            }
        }
        /// <summary>
        /// Hex rate codes: 0x08 and 0x09 are the plain 1.5 and 3.0 Gbps rates, and 0x06 and 0x07
        /// are the same rates with slew on; anything else becomes Unknown.
        /// </summary>
        public LinkRate MatchStringToLinkRate(String match)
        {
            switch (Convert.ToInt32(match, 16))
            {
                case 0x08:
                    return LinkRate.Rate_1_5GBPS;
                case 0x09:
                    return LinkRate.Rate_3_0GBPS;
                case 0x06:
                    return LinkRate.Rate_1_5GBPS_SLEWON;
                case 0x07:
                    return LinkRate.Rate_3_0GBPS_SLEWON;
                default:
                    return LinkRate.Unknown;
            }
        }
        /// <summary>
        /// Maps slew to "1" or "0"; any value other than Slew_ON gives "0".
        /// </summary>
        public String SlewLevelToParameterString(SlewLevel level)
        {
            switch (level)
            {
                case SlewLevel.Slew_ON:
                    return "1";
                case SlewLevel.Slew_OFF:
                    return "0";
                default:
                    return "0";
            }
        }
        /// <summary>
        /// Near inverse of MatchStringToLinkRate: the four known rates return their codes 8, 9, 6
        /// and 7, Unknown returns "0", and any other value falls back to "8" (1.5 Gbps).
        /// </summary>
        public String LinkRateToParameterString(LinkRate rate)
        {
            switch (rate)
            {
                case LinkRate.Rate_1_5GBPS:
                    return "8";
                case LinkRate.Rate_3_0GBPS:
                    return "9";
                case LinkRate.Rate_1_5GBPS_SLEWON:
                    return "6";
                case LinkRate.Rate_3_0GBPS_SLEWON:
                    return "7";
                case LinkRate.Unknown:
                    return "0";
                default:
                    return "8";
            }
        }
        /// <summary>
        /// Hex codes 1 to 3 select the three device kinds; 0 and any other code mean no device
        /// attached.
        /// </summary>
        public AttachedDeviceType MatchStringToAttachedDeviceType(String match)
        {
            switch (Convert.ToInt32(match, 16))
            {
                case 0x01:
                    return AttachedDeviceType.EndDevice;
                case 0x02:
                    return AttachedDeviceType.EdgeExpanderDevice;
                case 0x03:
                    return AttachedDeviceType.FanoutExpanderDevice;
                default:
                    return AttachedDeviceType.NoDeviceAttached;
            }
        }
        /// <summary>
        /// Unlike the other decoders, this parses the match as decimal: "1" gives Subtractive, "2"
        /// gives Table, and anything else gives Direct.
        /// </summary>
        public RoutingAttribute MatchStringToRoutingAttribute(String match)
        {
            switch (Convert.ToInt32(match))
            {
                case 0x01:
                    return RoutingAttribute.Subtractive;
                case 0x02:
                    return RoutingAttribute.Table;
                default:
                    return RoutingAttribute.Direct;
            }
        }
        /// <summary>
        /// Packs zone bits 0–8 back into one word and returns 11 positional strings after the "GUI
        /// 4" command. For example, zones 0, 2 and 8 pack to 0x105 and are sent as "00000105".
        /// </summary>
        public String[] BuildRequestParametersSwitch()
        {
            UInt32 zones = 0;

            for (int i = 0; i < 9; i++)
            {
                UInt32 bit = 1u << i;
                zones |= Zones[i] ? bit : 0;
            }

            String[] parameters = new String[11];

            parameters[0] = "GUI 4";
            // Two-digit uppercase hex, so PHY 12 is sent as "0C".
            parameters[1] = PhyIdentifier.ToString("X2");
            parameters[2] = PhyEnabled ? "1" : "0";
            parameters[3] = LinkRateToParameterString(ProgrammedMinimumPhysicalLinkRate);
            parameters[4] = LinkRateToParameterString(ProgrammedMaximumPhysicalLinkRate);
            // "X1" sets a minimum of one hex digit, not a maximum, so 10 is sent as "A" and 20 as
            // "14".
            parameters[5] = PartialPathwayTimeout.ToString("X1");
            parameters[6] = zones.ToString("X8");
            // Sent as the decimal value of the enum, not run through a code table as the rates
            // are.
            parameters[7] = ((int)RoutingAttribute).ToString();

            parameters[8] = Configuration1RegisterData.Configuration1RegisterValueString;

            parameters[9] = PhyRxInvert ? "1" : "0";
            parameters[10] = PhyTxInvert ? "1" : "0";

            return parameters;
        }
        /// <summary>
        /// Same layout as the switch request, but with the reset-counters flag inserted at index 9,
        /// which shifts RxInvert and TxInvert to 10 and 11, giving 12 strings in all.
        /// </summary>
        public String[] BuildRequestParametersExpander()
        {
            UInt32 zones = 0;

            for (int i = 0; i < 9; i++)
            {
                UInt32 bit = 1u << i;
                zones |= Zones[i] ? bit : 0;
            }

            String[] parameters = new String[12];

            parameters[0] = "GUI 4";
            parameters[1] = PhyIdentifier.ToString("X2");
            parameters[2] = PhyEnabled ? "1" : "0";
            parameters[3] = LinkRateToParameterString(ProgrammedMinimumPhysicalLinkRate);
            parameters[4] = LinkRateToParameterString(ProgrammedMaximumPhysicalLinkRate);
            parameters[5] = PartialPathwayTimeout.ToString("X1");
            parameters[6] = zones.ToString("X8");
            parameters[7] = ((int)RoutingAttribute).ToString();

            parameters[8] = Configuration1RegisterData.Configuration1RegisterValueString;

            parameters[9] = ResetAllErrorCounters ? "1" : "0";
            parameters[10] = PhyRxInvert ? "1" : "0";
            parameters[11] = PhyTxInvert ? "1" : "0";

            // Clearing the flag here makes the reset one-shot: a second build without setting the
            // flag again sends "0", whatever the caller does with the first array.
            ResetAllErrorCounters = false;

            return parameters;
        }

        /// <summary>
        /// Builds the "GUI 13" request: PHY identifier, the register value string, and the four
        /// drive-level codes as two-digit hex each, so code 22 is sent as "16". The same four
        /// fields are sent whichever family filled them.
        /// </summary>
        public String[] BuildRequestAdvancedParametersExpander()
        {
            String[] parameters = new String[7];

            parameters[0] = "GUI 13";
            parameters[1] = PhyIdentifier.ToString("X2");

            parameters[2] = Configuration1RegisterData.Configuration1RegisterValueString;

            parameters[3] = SasDriveLevel1_7153_01.ToString("X2");
            parameters[4] = SasDriveLevel2_7153_01.ToString("X2");
            parameters[5] = SataDriveLevel1_7153_01.ToString("X2");
            parameters[6] = SataDriveLevel2_7153_01.ToString("X2");

            return parameters;
        }

        /// <summary>
        /// Shared pattern for the Edit methods: preload a modal dialog with the current value, and
        /// on OK copy the result back and return true even if the user changed nothing. Any other
        /// dialog result leaves the data untouched and returns false. The using block disposes the
        /// form in both cases.
        /// </summary>
        public Boolean EditIsEnabled()
        {
            Boolean changed = false;

            using (frmEnabled frm = new frmEnabled())
            {
                frm.Text = "PHY " + PhyIdentifierString + ": Enable";
                frm.IsEnabled = PhyEnabled;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    PhyEnabled = frm.IsEnabled;
                    changed = true;
                }
            }
            return changed;
        }
        public Boolean EditIsRxInvert()
        {
            Boolean changed = false;

            using (frmRxInvert frm = new frmRxInvert())
            {
                frm.Text = "PHY " + PhyIdentifierString + ": RxInvert";
                frm.IsRxInvert = PhyRxInvert;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    PhyRxInvert = frm.IsRxInvert;
                    changed = true;
                }
            }
            return changed;
        }
        public Boolean EditIsTxInvert()
        {
            Boolean changed = false;

            using (frmTxInvert frm = new frmTxInvert())
            {
                frm.Text = "PHY " + PhyIdentifierString + ": TxInvert";
                frm.IsTxInvert = PhyTxInvert;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    PhyTxInvert = frm.IsTxInvert;
                    changed = true;
                }
            }
            return changed;
        }
        /// <summary>
        /// The dialog is preloaded from which variant the minimum rate holds, not from the Slew
        /// field. If the minimum rate is Unknown, neither branch runs and the dialog keeps its own
        /// default.
        /// </summary>
        public Boolean EditSlew()
        {
            Boolean changed = false;

            using (frmSlew frm = new frmSlew())
            {
                frm.Text = "PHY " + PhyIdentifierString + ": Slew Rate Control";
                if ((ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_1_5GBPS) || (ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_3_0GBPS))
                    frm.IsSlew = false;
                else if ((ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_1_5GBPS_SLEWON) || (ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_3_0GBPS_SLEWON))
                    frm.IsSlew = true;

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Besides setting Slew, this moves the minimum rate to its slew-on twin, so
                    // 3.0 Gbps becomes Rate_3_0GBPS_SLEWON. An Unknown minimum stays Unknown, and
                    // the maximum rate is never changed.
                    if (frm.IsSlew == true)
                    {
                        Slew = SlewLevel.Slew_ON;
                        if (ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_1_5GBPS)
                            ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS_SLEWON;
                        else if (ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_3_0GBPS)
                            ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_3_0GBPS_SLEWON;
                    }
                    else
                    {
                        // Moves a slew-on minimum rate back to its plain variant, so
                        // Rate_1_5GBPS_SLEWON becomes Rate_1_5GBPS.
                        Slew = SlewLevel.Slew_OFF;
                        if (ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_1_5GBPS_SLEWON)
                            ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS;
                        else if (ProgrammedMinimumPhysicalLinkRate == LinkRate.Rate_3_0GBPS_SLEWON)
                            ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_3_0GBPS;
                    }

                    changed = true;
                }
            }
            return changed;
        }

        /// <summary>
        /// The dialog supplies a plain speed and the current Slew setting picks the stored variant:
        /// choosing 3.0 Gbps while Slew is on stores Rate_3_0GBPS_SLEWON. Any other dialog value
        /// leaves the rate as it was, but still reports a change.
        /// </summary>
        public Boolean EditProgrammedMinimumPhysicalLinkRate()
        {
            Boolean changed = false;

            using (frmLinkRate frm = new frmLinkRate())
            {
                frm.Text = "PHY " + PhyIdentifierString + ": Minimum Physical Link Rate";
                frm.LinkRate = ProgrammedMinimumPhysicalLinkRate;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (frm.LinkRate == LinkRate.Rate_1_5GBPS)
                        if (Slew == SlewLevel.Slew_ON)
                            ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS_SLEWON;
                        else
                            ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_1_5GBPS;
                    else if (frm.LinkRate == LinkRate.Rate_3_0GBPS)
                        if (Slew == SlewLevel.Slew_ON)
                            ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_3_0GBPS_SLEWON;
                        else
                            ProgrammedMinimumPhysicalLinkRate = LinkRate.Rate_3_0GBPS;

                    changed = true;
                }
            }
            return changed;
        }
        /// <summary>
        /// Stored exactly as the dialog returns it, with no slew adjustment, since only the minimum
        /// rate carries the slew variants.
        /// </summary>
        public Boolean EditProgrammedMaximumPhysicalLinkRate()
        {
            Boolean changed = false;

            using (frmLinkRate frm = new frmLinkRate())
            {
                frm.Text = "PHY " + PhyIdentifierString + ": Maximum Physical Link Rate";
                frm.LinkRate = ProgrammedMaximumPhysicalLinkRate;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    ProgrammedMaximumPhysicalLinkRate = frm.LinkRate;
                    changed = true;
                }
            }
            return changed;
        }
        public Boolean EditPartialPathwayTimeout()
        {
            Boolean changed = false;

            using (frmTimeout frm = new frmTimeout())
            {
                frm.Text = "PHY " + PhyIdentifierString + ": Partial Pathway Timeout";
                frm.Timeout = PartialPathwayTimeout;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    PartialPathwayTimeout = frm.Timeout;
                    changed = true;
                }
            }
            return changed;
        }
        /// <summary>
        /// The zone dialog gets the family and the switch/expander value from the constructor, and
        /// the array it returns replaces Zones outright.
        /// </summary>
        public Boolean EditZones()
        {
            Boolean changed = false;

            using (frmZones frm = new frmZones(_expanderFamily, expanderOrSwitch))
            {
                frm.Text = "PHY " + PhyIdentifierString + ": Zone Numbers";
                frm.Zones = Zones;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    Zones = frm.Zones;
                    changed = true;
                }
            }
            return changed;
        }
        public Boolean EditRoutingAttribute()
        {
            Boolean changed = false;

            using (frmRoutingAttrib frm = new frmRoutingAttrib())
            {
                frm.Text = "PHY " + PhyIdentifierString + ": Routing Attribute";
                frm.RoutingAttribute = RoutingAttribute;
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    RoutingAttribute = frm.RoutingAttribute;
                    changed = true;
                }
            }
            return changed;
        }
        /// <summary>
        /// The dialog is built with this instance's family, but which dialog properties carry the
        /// drive levels is chosen by CurrentExpander.ExpanderFamily. Both families store their
        /// codes in the same four fields. For any other family only the register value is sent to
        /// and read back from the dialog.
        /// </summary>
        public Boolean EditSignalLevels()
        {
            Boolean changed = false;

            using (frmSignalLevel frm = new frmSignalLevel(_expanderFamily))
            {
                frm.Text = "PHY " + PhyIdentifierString + ": Signal Levels";
                frm.Configuration1Register = Configuration1RegisterData.Configuration1RegisterValue;

                if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01)
                {
                    frm.SasDriveLevel1 = SasDriveLevel1_7153_01;
                    frm.SasDriveLevel2 = SasDriveLevel2_7153_01;
                    frm.SataDriveLevel1 = SataDriveLevel1_7153_01;
                    frm.SataDriveLevel2 = SataDriveLevel2_7153_01;
                }
                else if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC)
                {
                    frm.SasDriveLevel17154REVC = SasDriveLevel1_7153_01;
                    frm.SasDriveLevel27154REVC = SasDriveLevel2_7153_01;
                    frm.SataDriveLevel17154REVC = SataDriveLevel1_7153_01;
                    frm.SataDriveLevel27154REVC = SataDriveLevel2_7153_01;
                }

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The register value is copied back for every family, before the
                    // family-specific drive levels.
                    Configuration1RegisterData.Configuration1RegisterValue = frm.Configuration1Register;

                    if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family715X_01)
                    {
                        SasDriveLevel1_7153_01 = frm.SasDriveLevel1;
                        SasDriveLevel2_7153_01 = frm.SasDriveLevel2;
                        SataDriveLevel1_7153_01 = frm.SataDriveLevel1;
                        SataDriveLevel2_7153_01 = frm.SataDriveLevel2;
                    }
                    else if (CurrentExpander.ExpanderFamily == ExpanderFamily.Family7154RevC)
                    {
                        SasDriveLevel1_7153_01 = frm.SasDriveLevel17154REVC;
                        SasDriveLevel2_7153_01 = frm.SasDriveLevel27154REVC;
                        SataDriveLevel1_7153_01 = frm.SataDriveLevel17154REVC;
                        SataDriveLevel2_7153_01 = frm.SataDriveLevel27154REVC;
                    }
                    changed = true;
                }
            }
            return changed;
        }
    }
}
