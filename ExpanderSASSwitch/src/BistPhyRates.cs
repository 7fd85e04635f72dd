namespace ExpanderSASSwitch
{
    /// <summary>
    /// BistPhyRates enum would be used to specify the the bist phy rates
    /// </summary>
    public enum BistPhyRates : int
    {
        /// <summary>
        /// Only two rates exist here, and 0 means 1.5 Gbps, unlike LinkRate where 0 is Unknown.
        /// </summary>
        Rate_1_5GBPS = 0x0,
        Rate_3_0GBPS = 0x1
    }
}
