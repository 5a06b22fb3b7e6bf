using System;
using System.IO;
using CommandPattern;
using DatatypeExtensions;

public class ELMServerException : Exception
{
    public ELMServerException(string message) : base(message)
    {
    }
}

/// <summary>
/// Deletes the file after repair workflow finishes
/// </summary>
public class FileDeletionGuard : IDisposable
{
    /// <summary>
    /// Path checked at construction; it is deleted on Dispose unless Discard was called.
    /// </summary>
    private readonly string _filename;
    private bool _discard;

    /// <summary>
    /// Initializes a new instance of the <see cref="FileDeletionGuard"/> class.
    /// </summary>
    /// <param name="filename">Path to the file to remove once the repair workflow ends</param>
    public FileDeletionGuard(string filename)
    {
        // Fails fast so the using block never starts for a missing file.
        if (!File.Exists(filename))
            throw new ApplicationException($"File not found: {filename}");
        _filename = filename;
    }

    /// <summary>
    /// Discards this instance.
    /// </summary>
    /// <returns>Reference to <see cref="FileDeletionGuard"/> instance created in this repair session, only original filename is known inside the using statement clause</returns>
    public FileDeletionGuard Discard()
    {
        // Marks the file to be kept; returns this so the call can be chained inside the using
        // block.
        _discard = true;
        return this;
    }

    /// <summary>
    /// Performs application-defined tasks associated with freeing, releasing, or resetting unmanaged resources.
    /// </summary>
    public void Dispose()
    {
        // Deletion is the default outcome, so any path that leaves the using block without Discard
        // removes the file.
        if (!_discard)
            File.Delete(_filename);
    }
}
