/*
 * Holds one 32-bit register value and decodes it into fields for the 7150 and 7154 layouts, each
 * read by shifting the value right and masking a 2-, 3- or 4-bit field, or by testing a single
 * flag bit. Each numeric property has a matching String property that maps the field to a display
 * label. Nothing is cached, so every getter recomputes from the stored value and setting
 * Configuration1RegisterValue changes all fields at once. The two layouts read the same bits in
 * different ways, so only the properties of the family in use are meaningful.
 */
namespace ExpanderSASSwitch {
    public class Configuration1RegisterData {
        /// <summary>
        /// The only state; every field property below is derived from it.
        /// </summary>
        private uint _Configuration1RegisterValue;
        /// <summary>
        /// Masks keep the low bits after a shift: 0x03 gives 0 to 3, 0x07 gives 0 to 7 and 0x0F
        /// gives 0 to 15.
        /// </summary>
        public static uint mask2Bits = 0x03;
        public static uint mask3Bits = 0x07;
        public static uint mask4Bits = 0x0F;
        /// <summary>
        /// Bit 11 and bit 15 sit just above the 3-bit 7150 drive level fields at bits 8 to 10 and
        /// 12 to 14.
        /// </summary>
        public static uint mask7150SataDeEmphasisEnabled = 0x0800;
        public static uint mask7150SasDeEmphasisEnabled = 0x8000;
        /// <summary>
        /// The 7150 fields start every four bits at 0, 4, 8, 12, 16 and 20, and each is read with a
        /// 3-bit mask, so the top bit of each nibble is not part of the field.
        /// </summary>
        public static int shift7150OobDetectThreshold = 0;
        public static int shift7150EqualizationLevel = 4;
        public static int shift7150SataDriveLevel = 8;
        public static int shift7150SasDriveLevel = 12;
        public static int shift7150SataPreEmphasis = 16;
        public static int shift7150SasPreEmphasis = 20;
        /// <summary>
        /// Bit 31 of the register.
        /// </summary>
        public static uint mask7154FourTxDriveLevelEnabled = 0x80000000;
        /// <summary>
        /// In the 7154 layout each drive level is split into two 2-bit fields at bits 8-9, 10-11,
        /// 12-13 and 14-15, and the de-emphasis selects are full 4-bit fields at bits 16-19 and
        /// 20-23.
        /// </summary>
        public static int shift7154OobDetectThreshold = 0;
        public static int shift7154EqualizationLevel = 4;
        public static int shift7154SataDriveLevel1 = 8;
        public static int shift7154SataDriveLevel2 = 10;
        public static int shift7154SasDriveLevel1 = 12;
        public static int shift7154SasDriveLevel2 = 14;
        public static int shift7154SataDeEmphasisSelect = 16;
        public static int shift7154SasDeEmphasisSelect = 20;
        /// <summary>
        /// Drive level codes of the Family715X_01 lists, as the PHY configuration dialog writes them:
        /// 8 to 11 are the minimum and the 21548 levels, each listed before a 7154 level 0 to 3.
        /// </summary>
        public const int value7154DriveLevelMin = 8;
        public const int value7154DriveLevel1 = 0;
        public const int value21548DriveLevel1 = 9;
        public const int value7154DriveLevel2 = 1;
        public const int value21548DriveLevel2 = 10;
        public const int value7154DriveLevel3 = 2;
        public const int value21548DriveLevel3 = 11;
        public const int value7154DriveLevel4 = 3;
        /// <summary>
        /// Drive level codes of the Family7154RevC lists (0 to 7, 16, 18, 20 and 22).
        /// </summary>
        public const int value7154REVCDriveLevelAmp4 = 16;
        public const int value7154REVCDriveLevelAmpMaximum = 0;
        public const int value7154REVCDriveLevelAmp2_75 = 22;
        public const int value7154REVCDriveLevelAmp2 = 6;
        public const int value7154REVCDriveLevelAmp2_5 = 18;
        public const int value7154REVCDriveLevelAmpMinimum = 1;
        public const int value7154REVCDriveLevelAmp11 = 2;
        public const int value7154REVCDriveLevelAmp2_25 = 20;
        public const int value7154REVCDriveLevelAmp9 = 7;
        public const int value7154REVCDriveLevelAmp10 = 4;
        public const int value7154REVCDriveLevelAmp3 = 3;
        public const int value7154REVCDriveLevelAmp1 = 5;
        /// <summary>
        /// Any uint is accepted without checks; all decoders just reinterpret whatever bits are
        /// stored.
        /// </summary>
        public uint Configuration1RegisterValue { get => _Configuration1RegisterValue; set =>_Configuration1RegisterValue=value;}
        /// <summary>
        /// X8 pads to eight uppercase hex digits, so 0x1A becomes "0000001A".
        /// </summary>
        public string Configuration1RegisterValueString => this._Configuration1RegisterValue.ToString("X8");
        /// <summary>
        /// With shift 0 this is just the low two bits: 0x00000006 &amp; 3 gives 2, shown as "80
        /// mV".
        /// </summary>
        public uint Family7154OobDetectThreshold => (this._Configuration1RegisterValue >> shift7154OobDetectThreshold) & mask2Bits;
        public string Family7154OobDetectThresholdString {
            get {
                switch (Family7154OobDetectThreshold) {
                    case 0x0: return "45 mV";
                    case 0x1: return "67 mV";
                    case 0x2: return "80 mV";
                    case 0x3: return "100 mV";
                    default: return "67 mV";
                }
            }
        }
        /// <summary>
        /// Bits 4 to 6: a value of 0x70 gives 7, shown as "7 - Max".
        /// </summary>
        public uint Family7154EqualizationLevel => (this._Configuration1RegisterValue >> shift7154EqualizationLevel) & mask3Bits;
        public string Family7154EqualizationLevelString {
            get {
                // Only the two ends get labels; codes 1 to 6 are shown as plain digits.
                if (Family7154EqualizationLevel == 0x00) return "0 - Min";
                else if (Family7154EqualizationLevel == 0x07) return "7 - Max";
                else return Family7154EqualizationLevel.ToString();
            }
        }
        /// <summary>
        /// Bits 8 and 9: 0x0100 gives 1, shown as "840-1028 mV".
        /// </summary>
        public uint Family7154SataTxDriveLevel1 => (this._Configuration1RegisterValue >> shift7154SataDriveLevel1) & mask2Bits;
        /// <summary>
        /// All four 7154 drive level fields share this label table, with code 3 shown as
        /// "Reserved".
        /// </summary>
        public string Family7154SataTxDriveLevel1String {
            get {
                switch (Family7154SataTxDriveLevel1) {
                    case 0x0: return "500-600 mV";
                    case 0x1: return "840-1028 mV";
                    case 0x2: return "1140-1438 mV";
                    case 0x3: return "Reserved";
                    default: return "1140-1438 mV";
                }
            }
        }
        /// <summary>
        /// Bits 10 and 11: 0x0800 shifted right by 10 gives 2, shown as "1140-1438 mV"; the same
        /// bit 11 reads as the 7150 SATA de-emphasis flag.
        /// </summary>
        public uint Family7154SataTxDriveLevel2 => (this._Configuration1RegisterValue >> shift7154SataDriveLevel2) & mask2Bits;
        public string Family7154SataTxDriveLevel2String {
            get {
                switch (Family7154SataTxDriveLevel2) {
                    case 0x0: return "500-600 mV";
                    case 0x1: return "840-1028 mV";
                    case 0x2: return "1140-1438 mV";
                    case 0x3: return "Reserved";
                    default: return "1140-1438 mV";
                }
            }
        }
        /// <summary>
        /// Bits 12 and 13, with the same labels as the SATA fields.
        /// </summary>
        public uint Family7154SasTxDriveLevel1 => (this._Configuration1RegisterValue >> shift7154SasDriveLevel1) & mask2Bits;
        public string Family7154SasTxDriveLevel1String {
            get {
                switch (Family7154SasTxDriveLevel1) {
                    case 0x0: return "500-600 mV";
                    case 0x1: return "840-1028 mV";
                    case 0x2: return "1140-1438 mV";
                    case 0x3: return "Reserved";
                    default: return "1140-1438 mV";
                }
            }
        }
        /// <summary>
        /// Bits 14 and 15; bit 15 is also the 7150 SAS de-emphasis flag.
        /// </summary>
        public uint Family7154SasTxDriveLevel2 => (this._Configuration1RegisterValue >> shift7154SasDriveLevel2) & mask2Bits;
        public string Family7154SasTxDriveLevel2String {
            get {
                switch (Family7154SasTxDriveLevel2) {
                    case 0x0: return "500-600 mV";
                    case 0x1: return "840-1028 mV";
                    case 0x2: return "1140-1438 mV";
                    case 0x3: return "Reserved";
                    default: return "1140-1438 mV";
                }
            }
        }
        /// <summary>
        /// Bits 16 to 19, so all sixteen codes have a case: 0 to 4 and 8 to 12 give two series of
        /// ratios, 5, 6, 13 and 14 read "Disabled", and 7 and 15 read "Reserved". For example,
        /// 0x00090000 gives 9, shown as "1:0.94".
        /// </summary>
        public uint Family7154SataDeEmphasisSelect => (this._Configuration1RegisterValue >> shift7154SataDeEmphasisSelect) & mask4Bits;
        public string Family7154SataDeEmphasisSelectString {
            get {
                switch (Family7154SataDeEmphasisSelect) {
                    case 0x0: return "1:1 (Off)";
                    case 0x1: return "1:0.88";
                    case 0x2: return "1:0.75";
                    case 0x3: return "1:0.62";
                    case 0x4: return "1:0.50";
                    case 0x5: return "Disabled";
                    case 0x6: return "Disabled";
                    case 0x7: return "Reserved";
                    case 0x8: return "1:1 (Off)";
                    case 0x9: return "1:0.94";
                    case 0xA: return "1:0.81";
                    case 0xB: return "1:0.68";
                    case 0xC: return "1:0.55";
                    case 0xD: return "Disabled";
                    case 0xE: return "Disabled";
                    case 0xF: return "Reserved";
                    default: return "1:1.00 (Off)";
                }
            }
        }
        /// <summary>
        /// Bits 20 to 23 with the same table as SATA: 0x00A00000 gives 0xA, shown as "1:0.81".
        /// </summary>
        public uint Family7154SasDeEmphasisSelect => (this._Configuration1RegisterValue >> shift7154SasDeEmphasisSelect) & mask4Bits;
        public string Family7154SasDeEmphasisSelectString {
            get {
                switch (Family7154SasDeEmphasisSelect) {
                    case 0x0: return "1:1 (Off)";
                    case 0x1: return "1:0.88";
                    case 0x2: return "1:0.75";
                    case 0x3: return "1:0.62";
                    case 0x4: return "1:0.50";
                    case 0x5: return "Disabled";
                    case 0x6: return "Disabled";
                    case 0x7: return "Reserved";
                    case 0x8: return "1:1 (Off)";
                    case 0x9: return "1:0.94";
                    case 0xA: return "1:0.81";
                    case 0xB: return "1:0.68";
                    case 0xC: return "1:0.55";
                    case 0xD: return "Disabled";
                    case 0xE: return "Disabled";
                    case 0xF: return "Reserved";
                    default: return "1:1.00 (Off)";
                }
            }
        }
        /// <summary>
        /// Bits 0 to 2, which overlap the 2-bit 7154 threshold; codes 0 to 3 all fall to the
        /// default "28-34 mV", and only 4 to 7 have their own labels, so 0x5 shows "113-119 mV".
        /// </summary>
        public uint Family7150OobDetectThreshold => (this._Configuration1RegisterValue >> shift7150OobDetectThreshold) & mask3Bits;
        public string Family7150OobDetectThresholdString {
            get {
                switch (Family7150OobDetectThreshold) {
                    case 0x4: return "79-84 mV";
                    case 0x5: return "113-119 mV";
                    case 0x6: return "152-159 mV";
                    case 0x7: return "182-192 mV";
                    default: return "28-34 mV";
                }
            }
        }
        /// <summary>
        /// Same bits 4 to 6 as the 7154 equalization, but code 0 is labelled "Off" and every other
        /// code is a plain digit.
        /// </summary>
        public uint Family7150EqualizationLevel => (this._Configuration1RegisterValue >> shift7150EqualizationLevel) & mask3Bits;
        public string Family7150EqualizationLevelString {
            get {
                if (Family7150EqualizationLevel == 0x00) return "Off";
                else return Family7150EqualizationLevel.ToString();
            }
        }
        /// <summary>
        /// Bits 8 to 10: codes 1-2, 3-4 and 5-6 share labels, 7 stands alone and 0 takes the
        /// default, so 0x0300 gives 3, shown as "620mV".
        /// </summary>
        public uint Family7150SataTxDriveLevel => (this._Configuration1RegisterValue >> shift7150SataDriveLevel) & mask3Bits;
        public string Family7150SataTxDriveLevelString {
            get {
                switch (Family7150SataTxDriveLevel) {
                    case 0x1: return "500mV";
                    case 0x2: return "500mV";
                    case 0x3: return "620mV";
                    case 0x4: return "620mV";
                    case 0x5: return "740mV";
                    case 0x6: return "740mV";
                    case 0x7: return "920mV";
                    default: return "420mV";
                }
            }
        }
        /// <summary>
        /// True only when bit 11 is set, e.g. for 0x0800; the String form is bool.ToString, so
        /// "True" or "False".
        /// </summary>
        public bool Family7150SataDeEmphasisEnabled => (this._Configuration1RegisterValue & mask7150SataDeEmphasisEnabled) == mask7150SataDeEmphasisEnabled;
        public string Family7150SataDeEmphasisEnabledString => Family7150SataDeEmphasisEnabled.ToString();
        /// <summary>
        /// Bits 12 to 14, decoded with the same table as the SATA drive level.
        /// </summary>
        public uint Family7150SasTxDriveLevel => (this._Configuration1RegisterValue >> shift7150SasDriveLevel) & mask3Bits;
        public string Family7150SasTxDriveLevelString {
            get {
                switch (Family7150SasTxDriveLevel) {
                    case 0x1: return "500mV";
                    case 0x2: return "500mV";
                    case 0x3: return "620mV";
                    case 0x4: return "620mV";
                    case 0x5: return "740mV";
                    case 0x6: return "740mV";
                    case 0x7: return "920mV";
                    default: return "420mV";
                }
            }
        }
        /// <summary>
        /// True only when bit 15 is set, e.g. for 0x8000.
        /// </summary>
        public bool Family7150SasDeEmphasisEnabled => (this._Configuration1RegisterValue & mask7150SasDeEmphasisEnabled) == mask7150SasDeEmphasisEnabled;
        public string Family7150SasDeEmphasisEnabledString => Family7150SasDeEmphasisEnabled.ToString();
        /// <summary>
        /// Bits 16 to 18: only codes 4 to 7 map to L1 to L4, and 0 to 3 all show "Off", so
        /// 0x00060000 gives 6, shown as "L3".
        /// </summary>
        public uint Family7150SataPreEmphasisSelect => (this._Configuration1RegisterValue >> shift7150SataPreEmphasis) & mask3Bits;
        public string Family7150SataPreEmphasisSelectString {
            get {
                switch (Family7150SataPreEmphasisSelect) {
                    case 0x04: return "L1";
                    case 0x05: return "L2";
                    case 0x06: return "L3";
                    case 0x07: return "L4";
                    default: return "Off";
                }
            }
        }
        /// <summary>
        /// Bits 20 to 22, decoded the same way as the SATA pre-emphasis.
        /// </summary>
        public uint Family7150SasPreEmphasisSelect => (this._Configuration1RegisterValue >> shift7150SasPreEmphasis) & mask3Bits;
        public string Family7150SasPreEmphasisSelectString {
            get {
                switch (Family7150SasPreEmphasisSelect) {
                    case 0x04: return "L1";
                    case 0x05: return "L2";
                    case 0x06: return "L3";
                    case 0x07: return "L4";
                    default: return "Off";
                }
            }
        }
    }
}
