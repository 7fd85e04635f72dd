namespace ExpanderSASSwitch
{
    /// <summary>
    /// Expander Family enum used to specify family of Expander Processor
    /// </summary>
    public enum ExpanderFamily     
    {
        /// <summary>
        /// Values are fixed codes; add new families with new numbers rather than renumbering.
        /// </summary>
        Family7150 = 0x0,
        Family7154 = 0x1,
		Family715X_01 = 0x2,
		Family7154RevC = 0x3
    }

}
