/*
 * Extension methods that read an assembly's version resource from its file on disk, returning
 * either the product version string or the file version string.
 */
using System.Reflection;

namespace ManagerUI.PresentationLayer
{
    public static class AssemblyExt
    {
        public static string GetVersionInfo(this Assembly assembly)
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location).ProductVersion;
        }

        public static string GetShortVersionInfo(this Assembly assembly)
        {
            return System.Diagnostics.FileVersionInfo.GetVersionInfo(assembly.Location).FileVersion;
        }
    }
}
