// Stand-in for the Guardant dongle API's GrdApi calls, written for ManagerUI (GurdantClient); not the original code.
using System;
using System.Collections.Generic;
using System.IO;

namespace Guardant
{
    /// <summary>
    /// The dongle calls GurdantClient makes, over the dongle files described in
    /// <see cref="DongleFolder"/> (environment variable GUARDANT_DONGLES). No cipher: GrdCrypt leaves
    /// the data as it is. Access codes, passwords, algorithm numbers and the device-type part of the
    /// find mode are accepted and not checked.
    /// </summary>
    public static class GrdApi
    {
        sealed class HandleState
        {
            public bool FilterById;
            public uint FilterId;
            public List<KeyValuePair<uint, string>> Search; // from the last GrdF.First
            public int SearchPos;                           // next entry GrdF.Next gives
            public string FoundPath;                        // last dongle found, null if none
            public string LoggedInPath;                     // null until GrdLogin
        }

        static readonly object Sync = new object();
        static readonly Dictionary<IntPtr, HandleState> Handles = new Dictionary<IntPtr, HandleState>();
        static bool _started;
        static long _lastHandle;

        /// <summary>OK the first time in a process, <see cref="GrdE.AlreadyInitialized"/> after that.</summary>
        public static GrdE GrdStartup(GrdFMR remoteMode)
        {
            lock (Sync)
            {
                if (_started)
                    return GrdE.AlreadyInitialized;
                _started = true;
                return GrdE.OK;
            }
        }

        /// <summary>A new handle; a zero handle if GrdStartup has not been called.</summary>
        public static Handle GrdCreateHandle(GrdCHM mode)
        {
            lock (Sync)
            {
                if (!_started)
                    return new Handle(IntPtr.Zero);
                var address = new IntPtr(++_lastHandle);
                Handles.Add(address, new HandleState());
                return new Handle(address);
            }
        }

        public static GrdE GrdCloseHandle(Handle handle)
        {
            lock (Sync)
                return Handles.Remove(handle.Address) ? GrdE.OK : GrdE.InvalidHandle;
        }

        /// <summary>
        /// No cipher here: <paramref name="data"/> is left exactly as it is and OK is returned for a
        /// valid handle.
        /// </summary>
        public static GrdE GrdCrypt(Handle handle, GrdAlgNum algorithm, byte[] data, GrdAM mode, byte[] iv, byte[] key, byte[] context)
        {
            lock (Sync)
            {
                if (Get(handle) == null)
                    return GrdE.InvalidHandle;
                if (data == null)
                    return GrdE.InvalidArg;
                return GrdE.OK;
            }
        }

        /// <summary>Accepted for a valid handle; the codes are not checked.</summary>
        public static GrdE GrdSetAccessCodes(Handle handle, uint publicCode, uint readCode, uint writeCode, uint masterCode)
        {
            lock (Sync)
                return Get(handle) == null ? GrdE.InvalidHandle : GrdE.OK;
        }

        /// <summary>
        /// Sets which dongles GrdFind returns on this handle. With <see cref="GrdFM.ID"/> only the
        /// dongle <paramref name="id"/>; the other criteria match every dongle file.
        /// </summary>
        public static GrdE GrdSetFindMode(Handle handle, GrdFMR remoteMode, GrdFM flags, uint programNumber, uint id,
            uint serialNumber, uint version, uint bitMask, GrdDT dongleType, GrdFMM models, GrdFMI interfaces)
        {
            lock (Sync)
            {
                var h = Get(handle);
                if (h == null)
                    return GrdE.InvalidHandle;
                h.FilterById = (flags & GrdFM.ID) != 0;
                h.FilterId = id;
                return GrdE.OK;
            }
        }

        /// <summary>
        /// <see cref="GrdF.First"/> lists the folder again and gives the lowest matching ID;
        /// <see cref="GrdF.Next"/> gives the following one. <see cref="GrdE.DongleNotFound"/> when there
        /// is none (left).
        /// </summary>
        public static GrdE GrdFind(Handle handle, GrdF mode, out uint id, out FindInfo info)
        {
            id = 0;
            info = default(FindInfo);
            lock (Sync)
            {
                var h = Get(handle);
                if (h == null)
                    return GrdE.InvalidHandle;
                if (mode == GrdF.First)
                {
                    h.Search = DongleFolder.Scan();
                    if (h.FilterById)
                        h.Search.RemoveAll(d => d.Key != h.FilterId);
                    h.SearchPos = 0;
                }
                else if (h.Search == null)
                    return GrdE.InvalidArg;

                if (h.SearchPos >= h.Search.Count)
                    return GrdE.DongleNotFound;
                var found = h.Search[h.SearchPos++];
                h.FoundPath = found.Value;
                id = found.Key;
                info.dwID = found.Key;
                return GrdE.OK;
            }
        }

        /// <summary>Logs in to the dongle last found on this handle.</summary>
        public static GrdE GrdLogin(Handle handle, int moduleLimit, GrdLM mode)
        {
            lock (Sync)
            {
                var h = Get(handle);
                if (h == null)
                    return GrdE.InvalidHandle;
                if (h.FoundPath == null || !File.Exists(h.FoundPath))
                    return GrdE.DongleNotFound;
                h.LoggedInPath = h.FoundPath;
                return GrdE.OK;
            }
        }

        /// <summary>Needs a login; there is no other user to lock out, so it only says OK.</summary>
        public static GrdE GrdLock(Handle handle, uint timeoutWaitForUnlock, uint timeoutAutoUnlock, GrdLockMode mode)
        {
            lock (Sync)
            {
                var h = Get(handle);
                if (h == null)
                    return GrdE.InvalidHandle;
                return h.LoggedInPath == null ? GrdE.NotLoggedIn : GrdE.OK;
            }
        }

        public static GrdE GrdLogout(Handle handle)
        {
            lock (Sync)
            {
                var h = Get(handle);
                if (h == null)
                    return GrdE.InvalidHandle;
                if (h.LoggedInPath == null)
                    return GrdE.NotLoggedIn;
                h.LoggedInPath = null;
                return GrdE.OK;
            }
        }

        /// <summary>
        /// Writes <paramref name="data"/> into the logged-in dongle's memory at <paramref name="offset"/>
        /// (<see cref="GrdUM.MOV"/>). <see cref="GrdE.AddressTooBig"/>, and nothing written, if it
        /// would go past the end of the memory (the file's length).
        /// </summary>
        public static GrdE GrdPI_Update(Handle handle, GrdAlgNum algorithm, uint offset, byte[] data, GrdPswd password, GrdUM method)
        {
            lock (Sync)
            {
                var h = Get(handle);
                if (h == null)
                    return GrdE.InvalidHandle;
                if (h.LoggedInPath == null)
                    return GrdE.NotLoggedIn;
                if (data == null)
                    return GrdE.InvalidArg;
                return DongleFolder.Write(h.LoggedInPath, offset, data);
            }
        }

        /// <summary>
        /// Fills <paramref name="buffer"/> from the logged-in dongle's memory at <paramref name="offset"/>;
        /// <see cref="GrdE.AddressTooBig"/> past the end of the memory.
        /// </summary>
        public static GrdE GrdPI_Read(Handle handle, GrdAlgNum algorithm, uint offset, byte[] buffer, GrdPswd password)
        {
            lock (Sync)
            {
                var h = Get(handle);
                if (h == null)
                    return GrdE.InvalidHandle;
                if (h.LoggedInPath == null)
                    return GrdE.NotLoggedIn;
                if (buffer == null)
                    return GrdE.InvalidArg;
                return DongleFolder.Read(h.LoggedInPath, offset, buffer);
            }
        }

        /// <summary>Text for a result code; <see cref="GrdE.InvalidArg"/> and null for an unknown code.</summary>
        public static GrdE GrdFormatMessage(GrdE code, GrdLNG language, out string message)
        {
            switch (code)
            {
                case GrdE.OK: message = "Операция выполнена успешно"; break;
                case GrdE.AlreadyInitialized: message = "Библиотека уже инициализирована"; break;
                case GrdE.InvalidHandle: message = "Неверный дескриптор"; break;
                case GrdE.InvalidArg: message = "Неверный параметр"; break;
                case GrdE.DongleNotFound: message = "Ключ не найден"; break;
                case GrdE.NotLoggedIn: message = "Вход в ключ не выполнен"; break;
                case GrdE.AddressTooBig: message = "Данные не помещаются в память ключа"; break;
                case GrdE.DongleIOError: message = "Ошибка обмена с ключом"; break;
                default: message = null; return GrdE.InvalidArg;
            }
            return GrdE.OK;
        }

        static HandleState Get(Handle handle)
        {
            HandleState h;
            return Handles.TryGetValue(handle.Address, out h) ? h : null;
        }
    }
}
