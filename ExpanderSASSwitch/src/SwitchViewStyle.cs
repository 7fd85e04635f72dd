/*
 * Enumerates two int-backed styles for the switch view: Text and Indicators.
 */
namespace ExpanderSASSwitch
{
    public enum SwitchViewStyle : int
    {
        Text = 0x0,
        Indicators = 0x1
    }
}
