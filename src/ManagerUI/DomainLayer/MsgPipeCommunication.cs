using System;
using System.IO.Pipes;
using System.IO;
using System.Collections.Generic;
using ManagerUI.Common;

namespace ManagerUI.DomainLayer
{
    /// <summary>
    /// Thrown when the pipe connection cannot be made within the timeout.
    /// </summary>
    public class PipeUnreacheableException : Exception
    {
        public PipeUnreacheableException(String pipeName)
        : base(String.Format("Unable to connect {0}: destination is unreacheable.", pipeName))
        {
        }
    }

    /// <summary>
    /// Класс, который оперирует, чтобы проверить, существует ли канал.
    /// </summary>
    public static class NamedPipeStatus
    {
        public static bool PipeExists(string pipeName)
        {
            return new NamedPipeSyncClient(pipeName).PokePipe();
        }
    }

    ////////////////////////////

    public class NamedPipeSyncClient : INamedPipeClient
    {
        /// <summary>
        /// Opens a test connection on every read, so each read may block for up to the timeout.
        /// </summary>
        public bool PipeIsReady
        {
            get {
                return PokePipe();
            }
        }
        
        public bool PipeExists
        {
            get {
                // The local named-pipe path. For example, pipe "svc" gives \\.\pipe\svc.
                var pipePath = @"\\.\pipe\" + _pipeName;
                
                try {
                    using (var f = new CreateFile(pipePath, System.IO.FileAccess.Read, System.IO.FileMode.Open)) {
                        return f.IsValid;
                    }
                } catch (Exception) {
                    return false;
                }
            }
        }

        /// <summary>
        /// Timeout is in milliseconds; the default is 10 seconds.
        /// </summary>
        public NamedPipeSyncClient(string pipeName, int timeout = 10000)
        {
            if (pipeName.IsEmpty()) {
                throw new System.ArgumentException("pipeName");
            }
            
            _pipeName = pipeName;
            _timeout = timeout;
        }
        
        /// <summary>
        /// Must follow a PassCommand with the same string. Otherwise the indexer throws
        /// KeyNotFoundException. Each result can be taken only once.
        /// </summary>
        public string PopCommandResult(string cmd)
        {
            lock (_result_lock) {
                string x = _result[cmd];
                _result.Remove(cmd);
                return x;
            }
        }

        public bool PokePipe()
        {
            // Checking for existence first avoids waiting the full connect timeout on a pipe that
            // is not there.
            if (!PipeExists) {
                return false;
            }

            try {
                using (var stream = new NamedPipeClientStream(_pipeName)) {
                    stream.Connect(_timeout);
                    return stream.IsConnected;
                }
            } catch (Exception) {
                return false;
            }
        }

        public bool PassCommand(string command)
        {
            if (!command.IsValid()) {
                throw new System.ArgumentException("Command string is empty or not formatted.");
            }
            
            using (var stream = new NamedPipeClientStream(_pipeName)) {
                try {
                    // Timeout and IO errors are not rethrown here; the IsConnected check below
                    // turns them into PipeUnreacheableException.
                    stream.Connect(_timeout);
                } catch (TimeoutException) {
                } catch (IOException) {
                }

                if (!stream.IsConnected) {
                    throw new PipeUnreacheableException(_pipeName);
                }

                var reader = new StreamReader(stream, System.Text.Encoding.Default, true);
                var writer = new StreamWriter(stream);
                
                writer.WriteLine(command);
                writer.Flush();
                
                lock (_result_lock) {
                    // ReadToEnd blocks until the server closes its end of the pipe. Results are
                    // keyed by command text, so sending the same command twice keeps only the
                    // latest reply.
                    _result[command] = reader.ReadToEnd();
                }
                
                return true;
            }
        }
        
        readonly String _pipeName;
        readonly int _timeout;
        
        private IDictionary<string, string> _result = new Dictionary<string, string>();
        private object _result_lock = new Object();
    }

    static class StringCommandValidation
    {
        public static bool IsValid(this string cmd)
        {
            if (cmd.IsEmpty()) {
                return false;
            }
            return !(cmd == "/" && cmd.IndexOf("/") != 0);
        }
        
        public static bool IsEmpty(this string input)
        {
            return String.IsNullOrEmpty(input) || String.IsNullOrWhiteSpace(input);
        }
    }
}
