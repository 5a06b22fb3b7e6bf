/*
 * Command carrying a codeword hash as raw bytes, based on the library's Command type rather than
 * LicenceManagerCommand.
 */
using CommandPattern;

namespace ManagerUI.Common.Command
{
    public class SetCodewordHashCommand : CommandPattern.Command
    {
        public byte[] Hash { get; set; }
    }
}
