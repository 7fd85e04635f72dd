namespace ExpanderSASSwitch
{
    /// <summary>
    /// PreEmphasis is uesed to specify preemphasis level 
    /// </summary>
    public enum PreEmphasis : int
    {
        /// <summary>
        /// Off is zero, so a default PreEmphasis means none; levels rise from L1 to L4.
        /// </summary>
        Off = 0x0,
        L1 = 0x1,
        L2 = 0x2,
        L3 = 0x3,
        L4 = 0x4
    }
}
