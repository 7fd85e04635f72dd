using System;

namespace ExpanderSASSwitch
{
    /// <summary>
    /// Attached Device Type specifies the type of device attached on the phy
    /// </summary>
    /// <remarks>This is read only data. There is no way to change this.</remarks>
    public enum AttachedDeviceType : int
    {
        /// <summary>
        /// Values are explicit codes, so keep them unchanged; zero means nothing is attached, not
        /// an unknown device.
        /// </summary>
        NoDeviceAttached = 0x0,
        EndDevice = 0x1,
        EdgeExpanderDevice = 0x2,
        FanoutExpanderDevice = 0x3
    }
}
