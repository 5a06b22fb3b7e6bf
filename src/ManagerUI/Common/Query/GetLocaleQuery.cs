/*
 * Parameterless query for the current locale string.
 */
using CommandPattern;

namespace ManagerUI.Common.Query
{
    public class GetLocaleQuery : Query<string>, IParameterless
    {
    }
}
