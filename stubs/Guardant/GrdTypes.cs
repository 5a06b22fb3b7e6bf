// Stand-in for the Guardant dongle API's codes and option types, written for ManagerUI (GurdantClient); not the original code.
namespace Guardant
{
    /// <summary>
    /// Result codes. The program compares against <see cref="OK"/> and <see cref="AlreadyInitialized"/>;
    /// the others are this stand-in's own failure codes.
    /// </summary>
    public enum GrdE
    {
        OK = 0,
        /// <summary>GrdStartup was called before in this process.</summary>
        AlreadyInitialized,
        /// <summary>The handle was not made by GrdCreateHandle, or was closed.</summary>
        InvalidHandle,
        /// <summary>A null buffer, or GrdF.Next without a GrdF.First.</summary>
        InvalidArg,
        /// <summary>No (more) dongle matches, or the dongle's file is gone.</summary>
        DongleNotFound,
        /// <summary>Memory access, lock or logout before GrdLogin.</summary>
        NotLoggedIn,
        /// <summary>Offset plus length goes past the end of the dongle's memory.</summary>
        AddressTooBig,
        /// <summary>The dongle's file could not be read or written.</summary>
        DongleIOError
    }

    /// <summary>Where dongles are searched (GrdStartup, GrdSetFindMode).</summary>
    public enum GrdFMR
    {
        Local = 1
    }

    /// <summary>Handle creation mode.</summary>
    public enum GrdCHM
    {
        MultiThread = 1
    }

    /// <summary>Cipher mode flags for GrdCrypt (ignored: the stand-in has no cipher).</summary>
    [System.Flags]
    public enum GrdAM
    {
        OFB = 0x0004,
        Decrypt = 0x0100
    }

    /// <summary>An extra GrdCrypt mode flag the program adds to <see cref="GrdAM"/>.</summary>
    public static class GrdSC
    {
        public const GrdAM All = (GrdAM)0x3000;
    }

    /// <summary>Built-in algorithms; cast to <see cref="GrdAlgNum"/> by the program.</summary>
    public enum GrdSA
    {
        AES256 = 8
    }

    /// <summary>Algorithm number passed to the crypt and protected-memory calls.</summary>
    public enum GrdAlgNum
    {
        Default = 0
    }

    /// <summary>GrdFind: start a new search, or go on with it.</summary>
    public enum GrdF
    {
        First = 0,
        Next = 1
    }

    /// <summary>What GrdFind reports about the dongle it found.</summary>
    public struct FindInfo
    {
        /// <summary>The dongle's ID.</summary>
        public uint dwID;
    }

    /// <summary>Which GrdSetFindMode criteria apply.</summary>
    [System.Flags]
    public enum GrdFM
    {
        /// <summary>Only the dongle whose ID is given.</summary>
        ID = 0x01,
        /// <summary>Only the given device types, models and interfaces (every file dongle matches).</summary>
        Type = 0x02
    }

    /// <summary>Dongle models for GrdSetFindMode.</summary>
    public enum GrdFMM
    {
        GS3SU = 1
    }

    /// <summary>Dongle interfaces for GrdSetFindMode.</summary>
    public enum GrdFMI
    {
        USB = 1
    }

    /// <summary>Dongle types for GrdSetFindMode.</summary>
    public enum GrdDT
    {
        ALL = 0
    }

    /// <summary>Login mode.</summary>
    public enum GrdLM
    {
        PerHandle = 1
    }

    /// <summary>GrdLock mode.</summary>
    public enum GrdLockMode
    {
        Activate = 1
    }

    /// <summary>Password of a protected item; any uint cast to it. The stand-in does not check it.</summary>
    public enum GrdPswd : uint
    {
    }

    /// <summary>How GrdPI_Update changes memory: MOV copies the bytes in.</summary>
    public enum GrdUM
    {
        MOV = 0
    }

    /// <summary>Language for GrdFormatMessage.</summary>
    public enum GrdLNG
    {
        Russian = 7
    }
}
