// Stand-in for the LZMA SDK's SevenZip.CoderPropID and SevenZip.ICodeProgress, written for ManagerUI (GurdantClient.Compress); not the original code.
namespace SevenZip
{
    /// <summary>
    /// Names of the encoder settings that GurdantClient passes to
    /// <see cref="Compression.LZMA.Encoder.SetCoderProperties"/>. Only these are declared.
    /// </summary>
    public enum CoderPropID
    {
        DictionarySize,
        PosStateBits,
        LitContextBits,
        LitPosBits,
        Algorithm,
        NumFastBytes,
        MatchFinder,
        EndMarker
    }

    /// <summary>
    /// Receives progress from <see cref="Compression.LZMA.Encoder.Code"/>. GurdantClient passes null.
    /// </summary>
    public interface ICodeProgress
    {
        /// <summary>Bytes read from the input and written to the output so far.</summary>
        void SetProgress(long inSize, long outSize);
    }
}
