/*
 * Parameterless query for a file's FileVersionInfo.
 */
using CommandPattern;
using System.Diagnostics;

namespace ManagerUI.Common.Query
{
    public class GetMisaTecFileVersionQuery : Query<FileVersionInfo>, IParameterless
    {
    }
}
