using System;

namespace ExpanderSASSwitch
{
    /// <summary>
    /// Routing Attribute specifies how the phy routes the connection request for destination address
    /// </summary>
    public enum RoutingAttribute : int
    {
        /// <summary>
        /// Direct is zero, so an unset RoutingAttribute reads as Direct.
        /// </summary>
        Direct = 0x0,
        Subtractive = 0x1,
        Table = 0x2
    }
}
