namespace ExpanderSASSwitch
{
	/// <summary>
	/// Slew_ON enables Transmitter Slew Rate Control, Slew_OFF disables it.
	/// </summary>
	public enum SlewLevel
	{
		/// <summary>
		/// Off is zero, so the default SlewLevel disables slew control.
		/// </summary>
		Slew_OFF = 0x0,
		Slew_ON = 0x1
	}
}
