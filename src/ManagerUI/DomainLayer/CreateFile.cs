using System;
using System.IO;
using System.IO.Pipes;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace ManagerUI.DomainLayer
{
    /// <summary>
    /// Opens a file or a local pipe path such as \\.\pipe\svc, as kernel32 CreateFile does;
    /// IsValid tells whether it opened. Opening a pipe connects to it once.
    /// On Mono outside Windows a pipe is a Unix socket and \\.\pipe\svc is no file, so the
    /// pipe name is opened with NamedPipeClientStream instead (no wait).
    /// </summary>
    public class CreateFile : IDisposable
    {
        private const string PipePrefix = @"\\.\pipe\";

        public bool IsValid
        {
            get {
                return (_handle != null && !_handle.IsInvalid) || (_pipe != null && _pipe.IsConnected);
            }
        }

        public CreateFile(string path, FileAccess access, FileMode mode)
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
                // FileMode CreateNew..Truncate have the values of the Win32 creation dispositions.
                _handle = CreateFileW(path, ToWin32Access(access), FILE_SHARE_READ | FILE_SHARE_WRITE,
                    IntPtr.Zero, (uint)mode, 0, IntPtr.Zero);
            } else if (path.StartsWith(PipePrefix)) {
                _pipe = new NamedPipeClientStream(".", path.Substring(PipePrefix.Length), ToDirection(access));
                try {
                    _pipe.Connect(0);
                } catch (TimeoutException) {
                } catch (IOException) {
                }
            }
        }

        public void Dispose()
        {
            if (_handle != null) {
                _handle.Dispose();
            }
            if (_pipe != null) {
                _pipe.Dispose();
            }
        }

        private static uint ToWin32Access(FileAccess access)
        {
            switch (access) {
                case FileAccess.Read: return GENERIC_READ;
                case FileAccess.Write: return GENERIC_WRITE;
                default: return GENERIC_READ | GENERIC_WRITE;
            }
        }

        private static PipeDirection ToDirection(FileAccess access)
        {
            switch (access) {
                case FileAccess.Read: return PipeDirection.In;
                case FileAccess.Write: return PipeDirection.Out;
                default: return PipeDirection.InOut;
            }
        }

        private const uint GENERIC_READ = 0x80000000;
        private const uint GENERIC_WRITE = 0x40000000;
        private const uint FILE_SHARE_READ = 0x1;
        private const uint FILE_SHARE_WRITE = 0x2;

        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern SafeFileHandle CreateFileW(string lpFileName, uint dwDesiredAccess,
            uint dwShareMode, IntPtr lpSecurityAttributes, uint dwCreationDisposition,
            uint dwFlagsAndAttributes, IntPtr hTemplateFile);

        private SafeFileHandle _handle;
        private NamedPipeClientStream _pipe;
    }
}
