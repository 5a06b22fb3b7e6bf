// Stand-in for the LZMA SDK's SevenZip.Compression.LZMA.Encoder, written for ManagerUI (GurdantClient.Compress); it hands the work to SharpCompress, not the original code.
using System;
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace SevenZip.Compression.LZMA
{
    /// <summary>
    /// Raw LZMA encoder. The compressing is done by SharpCompress's LzmaStream, which takes only a
    /// dictionary size, a fast-bytes count and the end-marker switch, and always uses lc=3, lp=0,
    /// pb=2 with the bt4 match finder. Settings other than those are refused, so the property bytes
    /// written always describe the stream that follows.
    /// </summary>
    public class Encoder
    {
        // Defaults equal to what GurdantClient asks for.
        int _dictionarySize = 1 << 23;
        int _numFastBytes = 128;
        bool _endMarker;

        /// <summary>
        /// Takes settings by position: <paramref name="properties"/>[i] is the value for
        /// <paramref name="propIDs"/>[i].
        /// </summary>
        /// <exception cref="ArgumentException">Arrays of different length, or a value of the wrong type or range.</exception>
        /// <exception cref="NotSupportedException">A setting SharpCompress cannot honour.</exception>
        public void SetCoderProperties(CoderPropID[] propIDs, object[] properties)
        {
            if (propIDs == null) throw new ArgumentNullException("propIDs");
            if (properties == null) throw new ArgumentNullException("properties");
            if (propIDs.Length != properties.Length)
                throw new ArgumentException("propIDs and properties must have the same length");

            int dictionarySize = _dictionarySize;
            int numFastBytes = _numFastBytes;
            bool endMarker = _endMarker;
            for (int i = 0; i < propIDs.Length; i++)
            {
                object value = properties[i];
                switch (propIDs[i])
                {
                    case CoderPropID.DictionarySize:
                        dictionarySize = AsInt(propIDs[i], value);
                        if (dictionarySize < 1 << 12 || dictionarySize > 1 << 30)
                            throw new ArgumentException("DictionarySize out of range: " + dictionarySize);
                        break;
                    case CoderPropID.NumFastBytes:
                        numFastBytes = AsInt(propIDs[i], value);
                        if (numFastBytes < 5 || numFastBytes > 273)
                            throw new ArgumentException("NumFastBytes out of range: " + numFastBytes);
                        break;
                    case CoderPropID.EndMarker:
                        if (!(value is bool))
                            throw new ArgumentException("EndMarker must be a bool");
                        endMarker = (bool)value;
                        break;
                    case CoderPropID.PosStateBits:
                        RequireFixed(propIDs[i], AsInt(propIDs[i], value), 2);
                        break;
                    case CoderPropID.LitContextBits:
                        RequireFixed(propIDs[i], AsInt(propIDs[i], value), 3);
                        break;
                    case CoderPropID.LitPosBits:
                        RequireFixed(propIDs[i], AsInt(propIDs[i], value), 0);
                        break;
                    case CoderPropID.Algorithm:
                        // A speed/ratio level; SharpCompress has no such knob, so it is only type-checked.
                        AsInt(propIDs[i], value);
                        break;
                    case CoderPropID.MatchFinder:
                        var name = value as string;
                        if (name == null)
                            throw new ArgumentException("MatchFinder must be a string");
                        if (!string.Equals(name, "bt4", StringComparison.OrdinalIgnoreCase))
                            throw new NotSupportedException("This stand-in only has the bt4 match finder, not " + name);
                        break;
                    default:
                        throw new NotSupportedException("Unsupported coder property " + propIDs[i]);
                }
            }
            _dictionarySize = dictionarySize;
            _numFastBytes = numFastBytes;
            _endMarker = endMarker;
        }

        /// <summary>
        /// Writes the 5 property bytes of the .lzma header (lc/lp/pb byte, then the dictionary size
        /// as 4 little-endian bytes), taken from the SharpCompress encoder that <see cref="Code"/> will use.
        /// </summary>
        public void WriteCoderProperties(Stream outStream)
        {
            if (outStream == null) throw new ArgumentNullException("outStream");
            byte[] props;
            using (var probe = new LzmaStream(CreateProperties(), false, new MemoryStream()))
                props = probe.Properties;
            outStream.Write(props, 0, props.Length);
        }

        /// <summary>
        /// Compresses <paramref name="inStream"/> into <paramref name="outStream"/> as a raw LZMA stream
        /// (no header). <paramref name="inSize"/> below 0 means read to the end; otherwise at most that
        /// many bytes are read. <paramref name="outSize"/> is not used by an encoder. Leaves
        /// <paramref name="outStream"/> open.
        /// </summary>
        public void Code(Stream inStream, Stream outStream, long inSize, long outSize, ICodeProgress progress)
        {
            if (inStream == null) throw new ArgumentNullException("inStream");
            if (outStream == null) throw new ArgumentNullException("outStream");

            var counter = new CountingStream(outStream);
            var buffer = new byte[1 << 16];
            long read = 0;
            using (var lzma = new LzmaStream(CreateProperties(), false, counter))
            {
                while (inSize < 0 || read < inSize)
                {
                    int want = buffer.Length;
                    if (inSize >= 0 && inSize - read < want)
                        want = (int)(inSize - read);
                    int n = inStream.Read(buffer, 0, want);
                    if (n <= 0)
                        break;
                    lzma.Write(buffer, 0, n);
                    read += n;
                    if (progress != null)
                        progress.SetProgress(read, counter.Written);
                }
            } // disposing flushes the encoder's last bytes
            if (progress != null)
                progress.SetProgress(read, counter.Written);
        }

        LzmaEncoderProperties CreateProperties()
        {
            return new LzmaEncoderProperties(_endMarker, _dictionarySize, _numFastBytes);
        }

        static int AsInt(CoderPropID id, object value)
        {
            if (!(value is int))
                throw new ArgumentException(id + " must be an Int32");
            return (int)value;
        }

        static void RequireFixed(CoderPropID id, int value, int only)
        {
            if (value != only)
                throw new NotSupportedException(id + " = " + value + " is not supported: SharpCompress always uses " + only);
        }

        /// <summary>Forwards writes, counts them, and never closes the stream it wraps.</summary>
        sealed class CountingStream : Stream
        {
            readonly Stream _inner;
            public long Written;

            public CountingStream(Stream inner) { _inner = inner; }

            public override bool CanRead { get { return false; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position
            {
                get { return Written; }
                set { throw new NotSupportedException(); }
            }
            public override void Flush() { _inner.Flush(); }
            public override int Read(byte[] buffer, int offset, int count) { throw new NotSupportedException(); }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }
            public override void Write(byte[] buffer, int offset, int count)
            {
                _inner.Write(buffer, offset, count);
                Written += count;
            }
            public override void WriteByte(byte value)
            {
                _inner.WriteByte(value);
                Written++;
            }
        }
    }
}
