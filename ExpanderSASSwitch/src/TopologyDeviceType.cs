namespace ExpanderSASSwitch
{
    /// <summary>
    /// Used to specify the device type in the topology structure
    /// </summary>
    public enum TopologyDeviceType : int
    {
        /// <summary>
        /// UnknownDevice is last (6), not zero, so a default value reads as SasSwitch.
        /// </summary>
        SasSwitch = 0x0,
        SataDrive = 0x1,
        SasDrive = 0x2,
        SasHba = 0x3,
        EdgeExpander = 0x4,
        FanoutExpander = 0x5,
        UnknownDevice = 0x6
    }
}
