using System;
using System.Runtime.InteropServices;

namespace ManagerUI.DomainLayer
{
    /// <summary>
    /// Gives the console start modes a console while it lives: on Windows this windowed program
    /// has none, so one is allocated (and freed on Dispose). Elsewhere (Mono) the program writes
    /// to the standard streams it was started with, and there is nothing to open.
    /// </summary>
    public sealed class AddConsole : IDisposable
    {
        private readonly bool _allocated;

        public AddConsole()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && GetConsoleWindow() == IntPtr.Zero)
            {
                _allocated = AllocConsole();
            }
        }

        public void Dispose()
        {
            if (_allocated)
            {
                FreeConsole();
            }
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool AllocConsole();

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool FreeConsole();

        [DllImport("kernel32.dll")]
        private static extern IntPtr GetConsoleWindow();
    }
}
