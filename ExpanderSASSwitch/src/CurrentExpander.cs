/*
 * Holds one shared, changeable expander family setting, starting at Family7150.
 */
namespace ExpanderSASSwitch
{
    public class CurrentExpander
    {
        public static ExpanderFamily ExpanderFamily = ExpanderFamily.Family7150;
    }
}
