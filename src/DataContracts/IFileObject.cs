/*
 * Read-only contract for a named file with a byte buffer and a length.
 */
using System;

namespace DataContracts
{
    /// <summary>
    /// Defines file.
    /// </summary>
    public interface IFileObject
    {
        string Name { get; }
        int Length { get; }
        byte[] Buffer { get; }
    }
}
