namespace ManagerUI.Common
{
    /// <summary>
    /// Why a key or a licence on it can't be used.
    /// </summary>
    public enum LicenceMessage
    {
        None,
        DongleMissing,
        GlobalTimeError,
        LicenceExpired,
        LifetimeExpired,
        UnlimitedTimespan
    }
}
