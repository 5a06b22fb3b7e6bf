namespace ManagerUI.Common
{
    /// <summary>
    /// State of the local licence manager. From 8 on it serves software keys, which need the
    /// station to be registered.
    /// </summary>
    public enum LicenceManagerStatus
    {
        Inactive = 0,
        HardwareOnly = 1,
        FingerprintTimeout = 2,
        FingerprintError = 3,
        FingerprintCalculated = 4,
        PluginTargetMismatch = 5,
        PluginFound = 6,
        SoftwareOnly = 8,
        HardwareSoftware = 9
    }
}
