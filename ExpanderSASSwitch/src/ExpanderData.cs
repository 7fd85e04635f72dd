/*
 * Stores a SAS address as two 32-bit halves plus a physical phy count. The values are filled from
 * regex matches read as hexadecimal. The address is turned back into text for display or for a
 * request.
 */
using System;
using System.Text.RegularExpressions;

namespace ExpanderSASSwitch
{
    public class ExpanderData
    {
        uint _SasAddressLo;
        uint _SasAddressHi;
        int _PhysicalPhyCount;
        public uint SasAddressLo
        {
            get { return _SasAddressLo; }
        }
        public uint SasAddressHi
        {
            get { return _SasAddressHi; }
        }

        public string SasAddressString
        {
            get
            {
                // X8 pads each half to eight uppercase hex digits, so Hi 0x1 and Lo 0xAB give
                // "00000001 000000AB".
                return _SasAddressHi.ToString("X8") + " " + _SasAddressLo.ToString("X8");
            }
        }
        public int PhysicalPhyCount
        {
            get { return _PhysicalPhyCount; }
        }

        public void UpdateFromMatchCollection(MatchCollection mc)
        {
            // Exactly four matches are needed, and match 0 is skipped; for example, "5003048A" in
            // match 1 gives 0x5003048A. Any other count zeroes all three fields. A non-hex value
            // throws and leaves any fields already set in place.
            if (mc.Count == 4)
            {
                _SasAddressHi = Convert.ToUInt32(mc[1].Value, 16);
                _SasAddressLo = Convert.ToUInt32(mc[2].Value, 16);
                _PhysicalPhyCount = Convert.ToInt32(mc[3].Value, 16);
            }
            else
            {
                _SasAddressHi = 0;
                _SasAddressLo = 0;
                _PhysicalPhyCount = 0;
            }
        }

        public string[] BuildRequestParameters()
        {
            // The fixed "GUI X" token is followed by the high half and then the low half, in the
            // same eight-digit form as SasAddressString.
            return new string[]{
                    "GUI X",
                    this.SasAddressHi.ToString("X8"),
                    this.SasAddressLo.ToString("X8")
                };
        }
    }
}
