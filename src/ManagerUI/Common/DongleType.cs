namespace ManagerUI.Common
{
    /// <summary>
    /// Kind of a key as the licence manager reports it.
    /// </summary>
    public enum DongleType
    {
        Unknown,
        GuardantSign,
        GuardantStealthII,
        DorritecProtectionKey,
        LinuxProtectionKey,
        DorritecSoftware
    }
}
