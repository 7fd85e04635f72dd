/*
 * Holds option values for a SAS expander, both expander-wide and per phy. The sized constructor
 * creates parallel per-phy arrays, one slot per phy, and the indexed Set/Get pairs read or write
 * one phy's slot. The four drive-level arrays exist only for the two families tested in the
 * constructor; for other families they stay null. The parameterless constructor leaves every array
 * null, so only the scalar properties work on such an instance.
 */
namespace ExpanderSASSwitch
{
    public class OptionsExp
    {
        private string _ExpSasAddr0;
        private string _ExpSasAddr1;
        private string _VendorId;
        private string _ProductId;
        private string _ProductRev;
        private uint _RouteIndexes;
        private uint _SSPEnabled;
        private uint _SlewEnabled;
        /// <summary>
        /// These public arrays are indexed by phy number and, once sized, all share the length
        /// expanderPhys.
        /// </summary>
        public string[] _Config1Reg = null;
        public uint[] _RxInvert = null;
        public uint[] _TxInvert = null;
        public uint[] _Subtractive = null;
        public int[] _SasDriveLevel1 = null;
        public int[] _SasDriveLevel2 = null;
        public int[] _SataDriveLevel1 = null;
        public int[] _SataDriveLevel2 = null;

        /// <summary>
        /// Leaves every per-phy array null, so any indexed accessor called on this instance throws
        /// NullReferenceException.
        /// </summary>
        public OptionsExp()
        {

        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="expanderPhys">扩展器所有相数</param>
        public OptionsExp(int expanderPhys, ExpanderFamily expanderFamily)
        {
            // A negative expanderPhys makes these allocations throw. A zero expanderPhys gives
            // empty arrays, so every later indexed call throws IndexOutOfRangeException.
            _Config1Reg = new string[expanderPhys];
            _RxInvert = new uint[expanderPhys];
            _TxInvert = new uint[expanderPhys];
            _Subtractive = new uint[expanderPhys];
            // For any other family the drive-level arrays remain null, and their Set/Get methods
            // throw NullReferenceException.
            if (expanderFamily == ExpanderFamily.Family715X_01 ||
                expanderFamily == ExpanderFamily.Family7154RevC)
            {
                _SasDriveLevel1 = new int[expanderPhys];
                _SasDriveLevel2 = new int[expanderPhys];
                _SataDriveLevel1 = new int[expanderPhys];
                _SataDriveLevel2 = new int[expanderPhys];
            }
            // The numeric arrays already start at zero. This loop matters mainly for _Config1Reg,
            // whose elements would otherwise be null.
            for (uint index = 0; index < expanderPhys; index++)
            {
                // Because of this, GetConfig1Reg returns an empty string, not null, for a phy that
                // was never set.
                _Config1Reg[index] = "";
                _RxInvert[index] = 0;
                _TxInvert[index] = 0;
                _Subtractive[index] = 0;
                if (expanderFamily == ExpanderFamily.Family715X_01 ||
                    expanderFamily == ExpanderFamily.Family7154RevC)
                {
                    _SasDriveLevel1[index] = 0;
                    _SasDriveLevel2[index] = 0;
                    _SataDriveLevel1[index] = 0;
                    _SataDriveLevel2[index] = 0;
                }
            }
        }

        /// <summary>
        /// phyNum must be from 0 to expanderPhys - 1, or the access throws
        /// IndexOutOfRangeException. The same range applies to every indexed accessor below.
        /// </summary>
        public void SetConfig1Reg(int phyNum, string config1) { _Config1Reg[phyNum] = config1; }
        public string GetConfig1Reg(int phyNum) { return _Config1Reg[phyNum]; }
        /// <summary>
        /// 增加SasDriveLevel1的设置
        /// </summary>
        public void SetSasDriveLevel1(int phyNum, int SasDriveLevel1)
        {
            // Works only for the two families that allocate this array in the constructor.
            _SasDriveLevel1[phyNum] = SasDriveLevel1;
        }
        /// <summary>
        /// 增加SasDriveLevel1的获取
        /// </summary>
        public int GetSasDriveLevel1(int phyNum)
        {
            return _SasDriveLevel1[phyNum];
        }
        /// <summary>
        /// 增加SasDriveLevel2的设置
        /// </summary>
        public void SetSasDriveLevel2(int phyNum, int SasDriveLevel2)
        {
            _SasDriveLevel2[phyNum] = SasDriveLevel2;
        }
        /// <summary>
        /// 增加SasDriveLevel2的获取
        /// </summary>
        public int GetSasDriveLevel2(int phyNum)
        {
            return _SasDriveLevel2[phyNum];
        }
        /// <summary>
        /// 增加SataDriveLevel1的设置
        /// </summary>
        public void SetSataDriveLevel1(int phyNum, int SataDriveLevel1)
        {
            _SataDriveLevel1[phyNum] = SataDriveLevel1;
        }
        /// <summary>
        /// 增加SataDriveLevel1的获取
        /// </summary>
        public int GetSataDriveLevel1(int phyNum)
        {
            return _SataDriveLevel1[phyNum];
        }
        /// <summary>
        /// 增加SataDriveLevel2的设置
        /// </summary>
        public void SetSataDriveLevel2(int phyNum, int SataDriveLevel2)
        {
            _SataDriveLevel2[phyNum] = SataDriveLevel2;
        }
        /// <summary>
        /// 增加SataDriveLevel2的获取
        /// </summary>
        public int GetSataDriveLevel2(int phyNum)
        {
            return _SataDriveLevel2[phyNum];
        }
        /// <summary>
        /// 设置RxInvert
        /// </summary>
        public void SetRxInvert(int phyNum, uint rxinvert)
        {
            // The value is stored unchanged. Unlike SetSubtractive, there is no normalisation, so
            // any uint value survives a round trip.
            _RxInvert[phyNum] = rxinvert;
        }
        public uint GetTxInvert(int phyNum) { return _TxInvert[phyNum]; }
        /// <summary>
        /// 设置TxInvert
        /// </summary>
        public void SetTxInvert(int phyNum, uint txinvert)
        {
            _TxInvert[phyNum] = txinvert;
        }
        public uint GetRxInvert(int phyNum) { return _RxInvert[phyNum]; }
        public void SetSubtractive(int phyNum, uint sub)
        {
            // Normalises the flag: only 1 is kept. Any other value, for example 5, is stored as 0,
            // so GetSubtractive returns only 0 or 1.
            if (sub == 1) _Subtractive[phyNum] = sub;
            else _Subtractive[phyNum] = 0;
        }
        public uint GetSubtractive(int phyNum) { return _Subtractive[phyNum]; }
        /// <summary>
        /// These properties wrap their backing fields without validation. The strings stay null
        /// until assigned.
        /// </summary>
        public string ExpSasAddr0 { get => _ExpSasAddr0; set => _ExpSasAddr0 = value; }
        public string ExpSasAddr1 { get => _ExpSasAddr1; set => _ExpSasAddr1 = value; }
        public string VendorId { get => _VendorId; set => _VendorId = value; }
        public string ProductId { get => _ProductId; set => _ProductId = value; }
        public string ProductRev { get => _ProductRev; set => _ProductRev = value; }
        /// <summary>
        /// The uint properties read 0 until assigned, because their fields are never initialised.
        /// </summary>
        public uint RouteIndexes { get => _RouteIndexes; set => _RouteIndexes = value; }
        public uint SSPEnabled { get => _SSPEnabled; set => _SSPEnabled = value; }
        public uint SlewEnabled { get => _SlewEnabled; set => _SlewEnabled = value; }
    }
}
