using System;

namespace CommandPattern
{
    /// <summary>
    /// A product code as the licensing service issues it: the serial number of the licensed
    /// product written as 32 hexadecimal digits.
    /// </summary>
    public struct ProductCode
    {
        private Guid _serialNumber;

        public static bool TryParse(string value, out ProductCode code)
        {
            code = new ProductCode();
            return Guid.TryParseExact(value, "N", out code._serialNumber);
        }
    }
}
