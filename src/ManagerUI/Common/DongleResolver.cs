using ManagerUI.Properties;

namespace ManagerUI.Common
{
    public static class DongleResolver
    {
        /// <summary>
        /// Matching is exact and case-sensitive; any other value, including null, gives Unknown.
        /// </summary>
        public static DongleType Resolve(string value)
        {
            if (value == "LF0") {
                return DongleType.GuardantSign;
            }
            
            if (value == "LF1") {
                return DongleType.GuardantStealthII;
            }
            
            
            if (value == "LFX") {
                return DongleType.DorritecSoftware;
            }
            
            return DongleType.Unknown;
        }
    }
}
