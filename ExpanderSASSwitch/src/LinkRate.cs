namespace ExpanderSASSwitch
{
    /// <summary>
    /// Link rate describes negotiated link connection speed
    /// </summary>
    /// <remarks>This is read only data. There is no way to change this.</remarks>
    public enum LinkRate : int
    {
        /// <summary>
        /// Zero is Unknown, so a default LinkRate reads as not negotiated; SLEWON values combine
        /// speed and slew in one code.
        /// </summary>
        Unknown = 0x0,
		Rate_1_5GBPS = 0x1,
        Rate_3_0GBPS = 0x2,
		Rate_1_5GBPS_SLEWON = 0x3,
        Rate_3_0GBPS_SLEWON = 0x4
    }
}
