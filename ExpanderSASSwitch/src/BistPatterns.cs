namespace ExpanderSASSwitch
{
    /// <summary>
    /// BistPatterns are used to specify pattern sent by the bist generator.
    /// </summary>
    public enum BistPatterns : int
    {
        /// <summary>
        /// Each member is pinned to an explicit number from zero to 0xC, so reordering or inserting
        /// members must keep these values.
        /// </summary>
        D215 = 0x0,
        D243 = 0x1,
        K287 = 0x2,
        K285 = 0x3,
        CJTPAT = 0x4,
        LOW_FREQ = 0x5,
        LOW_DEN = 0x6,
        HI_DEN = 0x7,
        SLIM_SW = 0x8,
        COMP_PAT = 0x9,
        JPAT = 0xA,
        SAS_PAT1 = 0xB,
        USR_PAT = 0xC
    }
}
