namespace ExpanderSASSwitch
{
    /// <summary>
    /// OOB Detect Threshold is used to increase/decrease OOB Threshold which consequently controls DC/AC balance on the cable
    /// </summary>
    public enum OobDetectThreshold
    {
        /// <summary>
        /// Four levels numbered 0 to 3; keep the explicit values when adding members.
        /// </summary>
        Threshold0 = 0x0,
        Threshold1 = 0x1,
        Threshold2 = 0x2,
        Threshold3 = 0x3
    }
}
