/*
 * Packs an IPv4 address into a 32-bit integer, most significant octet first, and compares two
 * addresses by that value, returning -1, 0 or 1.
 */
using System.Net;

namespace ManagerUI.Common.DataModel
{
    public static class IpExtensions
    {
        public static int ToInteger(this IPAddress ip)
        {
            var b = ip.GetAddressBytes();
            return (b[0] << 24) | (b[1] << 16) |
                   (b[2] << 8) | b[3];
        }

        public static int Compare(this IPAddress IP1, IPAddress IP2)
        {
            var i1 = (long)(uint)ToInteger(IP1);
            var i2 = (long)(uint)ToInteger(IP2);
            var diff = i1 - i2;

            return (int)((diff >> 63) |
                         (long)((ulong)-diff >> 63));
        }
    }
}
