/*
 * Mutable record for one station parameter, holding a tag, text, an unsigned value and a hash.
 */
using System;
using System.Xml.Serialization;

using DataContracts;

namespace DataImpl
{
    public class Parameter : IStationInfoParameter
    {
        public string Tag { get; set; }
        public string String { get; set; }
        public ulong Value { get; set; }
        public int Hash { get; set; }
        public Parameter() { }
    }
}
