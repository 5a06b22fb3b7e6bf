/*
 * Models a named station setting that keeps its raw text together with decimal and hexadecimal
 * readings of that text. Parameter is a separate plain type holding a tag, text, a numeric value
 * and a hash.
 */
using System;
using System.Data.Odbc;
using System.Net.NetworkInformation;
using System.Drawing.Imaging;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Globalization;
using System.Security.Principal;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.Serialization;
using DataContracts;


namespace DataImpl
{
    [DataContract(Name="DataImpl.StationParameter")]
    public class StationParameter : IStationParameter
    {
        [DataMember]
        public string Name { get; protected set; }
        [DataMember]
        public string StrValue { get; protected set; }
        [DataMember]
        public int IntValue { get; protected set; }
        [DataMember]
        public int HexValue { get; protected set; }

        public StationParameter(string name, string value)
        {
            Name = name;
            StrValue = value;
            // A value that is no decimal or no hex number leaves that value 0.
            int number;
            IntValue = int.TryParse(StrValue, out number) ? number : 0;
            // Parses the same text again as hex under the invariant culture, so "10" gives
            // IntValue 10 and HexValue 16, while "ff" gives IntValue 0 and HexValue 255; a "0x"
            // prefix is not accepted by HexNumber.
            HexValue = int.TryParse(StrValue, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out number) ? number : 0;
        }
        
        /// <summary>
        /// Takes the numbers precomputed and does not check that they match the text.
        /// </summary>
        public StationParameter(string name, string value, int intVal, int hexVal)
        {
            Name = name;
            StrValue = value;
            IntValue = intVal;
            HexValue = hexVal;
        }
    }

    public class Parameter : IStationInfoParameter
    {
        public string Tag { get; set; }
        public string String { get; set; }
        public UInt64 Value { get; set; }
        public Int32 Hash { get; set; }
    }
}
