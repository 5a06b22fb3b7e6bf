/*
 * Parameterless query for the stored codeword hash bytes.
 */
using CommandPattern;

namespace ManagerUI.Common.Query
{
    public class GetCodewordHashQuery : Query<byte[]>, IParameterless
    {
    }
}
