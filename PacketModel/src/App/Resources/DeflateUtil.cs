/*
 * Decompresses a Deflate-style bit stream. CopyStream pulls 4096-byte chunks from an Inflater
 * until it returns 0 and writes each chunk to the output stream. The Inflater reads a 1-bit
 * last-block flag and a 4-bit block type through BitReader, then serves either raw stored bytes or
 * Huffman-decoded literals and length/distance matches. Every byte it produces also goes into a
 * 32769-byte SlidingWindow, so later matches can copy earlier output. A match longer than the
 * caller's buffer is carried over to the next Read call, so one instance must be read in order
 * from a single stream.
 */
using System;
using System.IO;

namespace App.Resources
{
    internal sealed class DeflateUtil
    {
        //How many bytes to read from the inflater at one time
        private const int GZIP_READ_LENGTH = 4096;

        /// <summary>
        /// If Read throws a decoding exception partway through, outputStream already holds the
        /// chunks written before it.
        /// </summary>
        public static void CopyStream(Stream inputStream, Stream outputStream)
        {
            var buffer = new byte[GZIP_READ_LENGTH];
            var inflater = new Inflater(inputStream);
            while(true)
            {
                var numAvailBytes = inflater.Read(buffer, 0, buffer.Length);
                // For a non-zero count, Read returns 0 only after the last block is used up, so 0
                // works as the end marker here.
                if(numAvailBytes <= 0)
                {
                    break;
                }
                outputStream.Write(buffer, 0, numAvailBytes);
            }
        }

        /// <summary>
        /// Pull-style decoder. Each Read fills as much of the caller's buffer as the data allows
        /// and resumes mid-block, mid-match or mid-stored-run from the fields below.
        /// </summary>
        public sealed class Inflater
        {
            private BitReader _input;
            private HuffmanTrees _trees;
            /// <summary>
            /// Taken from the header flag. Once that block is drained, ReadBlockHeader refuses
            /// further headers and Read marks the stream finished.
            /// </summary>
            private bool _lastBlock;
            /// <summary>
            /// Bytes left in the current stored block. ReadFromBlock lowers it as it copies bytes
            /// out.
            /// </summary>
            private int _storedRemaining;
            /// <summary>
            /// _blockStart and _blockEnd record BitReader positions around the header and after
            /// each block read.
            /// </summary>
            private long _blockStart;
            private long _blockEnd;
            private bool _finished;
            /// <summary>
            /// Match bytes still owed when the caller's buffer filled up mid-copy. The next
            /// ReadFromBlock finishes them at _copyDistance before it decodes new symbols.
            /// </summary>
            private int _copyRemaining;
            /// <summary>
            /// Set when end-of-block symbol 256 is decoded. The following ReadFromBlock then
            /// returns 0, and Read moves on to the next header.
            /// </summary>
            private bool _blockDone;
            /// <summary>
            /// Circular history of output bytes. ReadFromBlock rejects match distances larger than
            /// its size.
            /// </summary>
            private SlidingWindow _window = new SlidingWindow(32769);
            /// <summary>
            /// -1 means no block is active, so a header must be read before any more output.
            /// </summary>
            private int _blockType = -1;
            private int _copyDistance = -1;

            public Inflater(Stream input)
            {
                _input = new BitReader(input);
            }

            /// <summary>
            /// Keeps looping until count bytes are produced or the stream ends, so a short result
            /// means end of data. For example, a 10-byte request against a block holding 4 more
            /// literals gets those 4; the next ReadFromBlock returns 0, which resets _blockType; a
            /// new header is read and 6 more bytes come from the next block.
            /// </summary>
            public int Read(byte[] buffer, int offset, int count)
            {
                if (count == 0 || _finished)
                {
                    return 0;
                }

                int total = 0;
                while (total < count)
                {
                    // A false return from ReadBlockHeader means the last block was already
                    // finished, which ends the stream.
                    while (_blockType < 0 && !_finished)
                    {
                        _finished = !ReadBlockHeader();
                    }
                    if (_finished)
                    {
                        break;
                    }

                    int read = ReadFromBlock(buffer, offset + total, count - total);
                    if (read > 0)
                    {
                        total += read;
                    }
                    else
                    {
                        // Zero output (stored bytes used up or end-of-block already seen) forces a
                        // fresh header on the next pass.
                        _blockType = -1;
                    }
                }
                return total;
            }

            /// <summary>
            /// Returns false without touching the stream once the last-flagged block is done.
            /// Otherwise it consumes one flag bit and four type bits and sets up state for type 4
            /// (stored bytes), 10 (DeflateTables.FixedTrees) or 5 (trees read from the stream).
            /// </summary>
            private bool ReadBlockHeader()
            {
                if (_lastBlock)
                {
                    return false;
                }

                _blockStart = _input.bitPosition;
                _lastBlock = _input.ReadBits(1) > 0;
                _blockType = _input.ReadBits(4);

                if (_blockType == 4)
                {
                    // Stored data starts on a byte boundary, so buffered bits are discarded before
                    // the 16-bit length field is read.
                    _input.AlignToByte();
                    _storedRemaining = _input.ReadBits(16) ^ 0x8B8B;
                    _trees = null;
                    _blockDone = false;
                }
                else if (_blockType == 10)
                {
                    _trees = DeflateTables.FixedTrees;
                    _storedRemaining = 0;
                    _blockDone = false;
                }
                else if (_blockType == 5)
                {
                    Point2D[] literal;
                    Point2D[] distance;
                    // Reads the code-length header and the per-symbol lengths. BuildTrees then
                    // turns both arrays into decoding trees.
                    ReadDynamicTrees(_input, out literal, out distance);
                    _storedRemaining = 0;
                    _trees = DeflateTables.BuildTrees(literal, distance);
                    _blockDone = false;
                }

                _blockEnd = _input.bitPosition;
                return true;
            }

            /// <summary>
            /// Returns how many bytes it placed in buffer from offset on, and 0 means the block is
            /// spent. Stored blocks copy straight from the stream. Huffman blocks first finish any
            /// pending match, then decode symbols until count runs out or symbol 256 ends the
            /// block.
            /// </summary>
            private int ReadFromBlock(byte[] buffer, int offset, int count)
            {
                int start = offset;

                if (_blockType == 4)
                {
                    if (_storedRemaining > 0)
                    {
                        int length = Math.Min(count, _storedRemaining);
                        _input.ReadBytes(buffer, offset, length);
                        // Stored bytes still go into the window, because a later compressed block
                        // may copy from them.
                        _window.Write(buffer, offset, length);
                        offset += length;
                        _storedRemaining -= length;
                    }
                }
                else if (!_blockDone)
                {
                    if (_copyRemaining > 0)
                    {
                        // A match left over from the previous call must be finished first, or its
                        // bytes would come out after later symbols.
                        CopyMatch(buffer, ref offset, ref count);
                    }

                    while (count > 0)
                    {
                        // Symbols 0-255 are literal bytes, 256 ends the block, and 257-285 start a
                        // length/distance match.
                        int symbol = DecodeSymbol(_input, _trees.Literal);
                        _blockDone = symbol == 256;
                        if (_blockDone)
                        {
                            break;
                        }

                        if (symbol < 256)
                        {
                            buffer[offset++] = (byte)symbol;
                            _window.WriteByte((byte)symbol);
                            count--;
                        }
                        else if (symbol <= 285)
                        {
                            _copyRemaining = ReadLength(_input, symbol);
                            int distance = ReadDistance(_input, _trees.Distance);
                            // A distance must point at bytes already written and still held in the
                            // window. For example, with 100 bytes output so far, distance 101
                            // throws.
                            if (distance <= 0 || distance > _window.windowSize || distance > _window.totalWritten)
                            {
                                throw new InvalidDataException("Invalid match distance.");
                            }
                            _copyDistance = distance;
                            // If count runs out, CopyMatch copies less than _copyRemaining, and
                            // the rest stays pending for the next call.
                            CopyMatch(buffer, ref offset, ref count);
                        }
                    }
                }

                _blockEnd = _input.bitPosition;
                return offset - start;
            }

            /// <summary>
            /// Copies min(_copyRemaining, count) bytes from _copyDistance back. It fetches at most
            /// _copyDistance bytes and repeats that chunk, so overlapping matches work: distance 2,
            /// length 5, with the window ending in "ab", fetches "ab" and emits "ab", "ab", then
            /// "a", giving "ababa". Each piece enters the window as it is emitted, and offset,
            /// count and _copyRemaining are updated for the caller.
            /// </summary>
            private void CopyMatch(byte[] buffer, ref int offset, ref int count)
            {
                int length = Math.Min(_copyRemaining, count);
                byte[] data = _window.CopyFromWindow(_copyDistance, Math.Min(length, _copyDistance));
                count -= length;
                _copyRemaining -= length;

                while (length > data.Length)
                {
                    Array.Copy(data, 0, buffer, offset, data.Length);
                    offset += data.Length;
                    length -= data.Length;
                    _window.Write(data, 0, data.Length);
                }

                Array.Copy(data, 0, buffer, offset, length);
                offset += length;
                _window.Write(data, 0, length);
            }

            /// <summary>
            /// Throws away up to count decoded bytes through a 1024-byte scratch buffer. Returns
            /// false if the stream ended first.
            /// </summary>
            public bool Skip(int count)
            {
                byte[] buffer = new byte[1024];
                int read;
                while (count > 0 && (read = Read(buffer, 0, Math.Min(1024, count))) > 0)
                {
                    count -= read;
                }
                return count <= 0;
            }

            /// <summary>
            /// Decodes and discards everything left, until Read reports the end.
            /// </summary>
            public void Drain()
            {
                byte[] buffer = new byte[1024];
                while (Read(buffer, 0, 1024) > 0)
                {
                }
            }

            /// <summary>
            /// Walks the tree one bit at a time, 1 going right and 0 going left, until it reaches a
            /// leaf. A missing child means the bits form no valid code.
            /// </summary>
            private static int DecodeSymbol(BitReader reader, HuffmanNode node)
            {
                while (node != null && !node.IsLeaf)
                {
                    node = reader.ReadBits(1) > 0 ? node.Right : node.Left;
                }
                if (node == null)
                {
                    throw new InvalidDataException("Invalid code.");
                }
                return node.Symbol;
            }

            /// <summary>
            /// The length is the symbol's base from DeflateTables.GetLengthInfo plus the value of
            /// that many extra bits read from the stream.
            /// </summary>
            private static int ReadLength(BitReader reader, int symbol)
            {
                int baseLength;
                int extraBits;
                DeflateTables.GetLengthInfo(symbol, out baseLength, out extraBits);
                if (extraBits > 0)
                {
                    return baseLength + reader.ReadBits(extraBits);
                }
                return baseLength;
            }

            /// <summary>
            /// Decodes a distance code, checks it against the bounds of both distance tables, then
            /// adds the code's extra bits to its base distance.
            /// </summary>
            private static int ReadDistance(BitReader reader, HuffmanNode tree)
            {
                int code = DecodeSymbol(reader, tree);
                if (code < 0 || code >= DeflateTables.DistanceBase.Length || code >= DeflateTables.DistanceExtraBits.Length)
                {
                    throw new InvalidDataException("Invalid distance code.");
                }
                int baseDistance = DeflateTables.DistanceBase[code];
                int extraBits = DeflateTables.DistanceExtraBits[code];
                if (extraBits <= 0)
                {
                    return baseDistance;
                }
                int extra = reader.ReadBits(extraBits);
                return baseDistance + extra;
            }

            /// <summary>
            /// The header gives 257-288 literal codes (5 bits + 257), 1-32 distance codes (5 bits +
            /// 1) and 4-19 code-length codes (4 bits + 4).
            /// </summary>
            private void ReadDynamicTrees(BitReader reader, out Point2D[] literal, out Point2D[] distance)
            {
                int literalCount = reader.ReadBits(5) + 257;
                int distanceCount = reader.ReadBits(5) + 1;
                int codeLengthCount = reader.ReadBits(4) + 4;

                int[] order = DeflateTables.CodeLengthOrder;
                int[] codeLengthLengths = new int[19];
                // Code-length code lengths arrive in DeflateTables.CodeLengthOrder. Entries past
                // codeLengthCount stay 0.
                for (int i = 0; i < codeLengthCount; i++)
                {
                    codeLengthLengths[order[i]] = reader.ReadBits(3);
                }

                Point2D[] codeLengthCodes = DeflateTables.CreateCodes(codeLengthLengths);
                HuffmanNode codeLengthTree = DeflateTables.BuildTree(codeLengthCodes);
                // Literal and distance lengths are decoded as one run, so a repeat may cross from
                // the literal part into the distance part before the split below.
                int[] lengths = ReadCodeLengths(reader, codeLengthTree, literalCount + distanceCount);

                literal = new Point2D[literalCount];
                for (int i = 0; i < literalCount; i++)
                {
                    // Only Y is filled here, with each symbol's code length, before the array is
                    // passed to AssignCodes.
                    literal[i].Y = lengths[i];
                }
                DeflateTables.AssignCodes(literal);

                distance = new Point2D[distanceCount];
                for (int i = 0; i < distanceCount; i++)
                {
                    distance[i].Y = lengths[i + literalCount];
                }
                DeflateTables.AssignCodes(distance);
            }

            /// <summary>
            /// Codes 0-15 are lengths themselves. Code 16 repeats the previous length 3-6 times, 17
            /// gives 3-10 zeros, and 18 gives 11-138 zeros. A repeat that would run past count
            /// throws, and so does code 16 with no previous length.
            /// </summary>
            private static int[] ReadCodeLengths(BitReader reader, HuffmanNode tree, int count)
            {
                int[] lengths = new int[count];
                int index = 0;
                while (index < count)
                {
                    int code = DecodeSymbol(reader, tree);
                    if (code < 16)
                    {
                        lengths[index] = code;
                    }
                    else if (code == 16)
                    {
                        int repeat = reader.ReadBits(2) + 3;
                        if (index == 0 || index + repeat > count)
                        {
                            throw new InvalidDataException("Invalid code length repeat.");
                        }
                        for (int i = 0; i < repeat; i++)
                        {
                            lengths[index + i] = lengths[index - 1];
                        }
                        // Adding repeat - 1 here, plus the shared index++ below, advances exactly
                        // repeat places. For example, code 18 with extra bits 0 at index 5 leaves
                        // index at 16.
                        index += repeat - 1;
                    }
                    else if (code == 17)
                    {
                        int repeat = reader.ReadBits(3) + 3;
                        if (index + repeat > count)
                        {
                            throw new InvalidDataException("Invalid code length repeat.");
                        }
                        // Zeros need no writing because the new array starts zeroed; only index
                        // moves.
                        index += repeat - 1;
                    }
                    else if (code == 18)
                    {
                        int repeat = reader.ReadBits(7) + 11;
                        if (index + repeat > count)
                        {
                            throw new InvalidDataException("Invalid code length repeat.");
                        }
                        index += repeat - 1;
                    }
                    index++;
                }
                return lengths;
            }
        }

        /// <summary>
        /// Serves bits least-significant first from a uint buffer that is refilled one byte at a
        /// time. bitPosition counts every bit consumed or discarded.
        /// </summary>
        private sealed class BitReader
        {
            private uint _bitBuffer;
            /// <summary>
            /// _bitsUsed is the number of bits already handed out from the low end of _bitBuffer;
            /// _bitCount is the number of valid bits loaded into it.
            /// </summary>
            private int _bitsUsed;
            private int _bitCount;
            private Stream _stream;
            internal long bitPosition;

            internal BitReader(Stream stream)
            {
                _stream = stream;
            }

            /// <summary>
            /// Example: on an empty buffer, ReadBits(3) loads one byte and returns its low 3 bits.
            /// A following ReadBits(7) needs 2 more bits, so it loads a second byte above the first
            /// and returns bits 3-9. The 10 used bits are then shifted out, leaving 6.
            /// </summary>
            internal int ReadBits(int count)
            {
                bitPosition += count;

                int needed = count - (_bitCount - _bitsUsed);
                while (needed > 0)
                {
                    // ReadByte returns -1 at end of stream, and the checked cast to uint then
                    // throws OverflowException, so a truncated stream stops decoding with that
                    // exception.
                    _bitBuffer |= checked((uint)_stream.ReadByte()) << _bitCount;
                    _bitCount += 8;
                    needed -= 8;
                }

                int result = (int)(_bitBuffer >> _bitsUsed) & ((1 << count) - 1);
                _bitsUsed += count;

                // Resetting or shifting keeps the unused bits at bit 0 and _bitsUsed below 8,
                // which leaves room in the uint for later refills.
                if (_bitCount == _bitsUsed)
                {
                    _bitsUsed = _bitCount = 0;
                    _bitBuffer = 0u;
                }
                else if (_bitsUsed >= 8)
                {
                    _bitBuffer >>= _bitsUsed;
                    _bitCount -= _bitsUsed;
                    _bitsUsed = 0;
                }
                return result;
            }

            /// <summary>
            /// Drops every buffered bit and counts them into bitPosition, so the next read begins
            /// with a fresh byte from the stream.
            /// </summary>
            internal void AlignToByte()
            {
                if (_bitCount != _bitsUsed)
                {
                    bitPosition += _bitCount - _bitsUsed;
                }
                _bitCount = _bitsUsed = 0;
                _bitBuffer = 0u;
            }

            /// <summary>
            /// Reads straight from the stream and bypasses the bit buffer, so it is called after
            /// AlignToByte. bitPosition grows by 8 for each byte actually returned.
            /// </summary>
            internal void ReadBytes(byte[] buffer, int offset, int count)
            {
                int read = _stream.Read(buffer, offset, count);
                bitPosition += read << 3;
            }
        }

        /// <summary>
        /// Circular byte history. _position is the next slot to write and wraps to 0 at windowSize;
        /// totalWritten counts every byte ever written.
        /// </summary>
        private sealed class SlidingWindow
        {
            private byte[] _buffer;
            private int _position;
            internal int windowSize;
            internal long totalWritten;

            internal SlidingWindow(int size)
            {
                windowSize = size;
                _buffer = new byte[size];
            }

            internal void WriteByte(byte value)
            {
                _buffer[_position++] = value;
                if (_position >= windowSize)
                {
                    _position = 0;
                }
                totalWritten++;
            }

            /// <summary>
            /// Example: with windowSize 10 and _position 8, writing 5 bytes puts 2 in slots 8-9 and
            /// 3 in slots 0-2, leaving _position at 3.
            /// </summary>
            internal void Write(byte[] data, int offset, int count)
            {
                totalWritten += count;

                // A write at least as large as the window keeps only its last windowSize bytes and
                // restarts at slot 0.
                if (count >= windowSize)
                {
                    Array.Copy(data, offset + count - windowSize, _buffer, 0, windowSize);
                    _position = 0;
                    return;
                }

                if (_position + count > windowSize)
                {
                    int first = windowSize - _position;
                    int rest = _position + count - windowSize;
                    Array.Copy(data, offset, _buffer, _position, first);
                    Array.Copy(data, offset + first, _buffer, 0, rest);
                    _position = rest;
                    return;
                }

                Array.Copy(data, offset, _buffer, _position, count);
                _position += count;
                if (_position == windowSize)
                {
                    _position = 0;
                }
            }

            /// <summary>
            /// Returns length bytes starting distance back from the write position, wrapping from
            /// the end of the buffer. For example, windowSize 10, _position 3, distance 5 and
            /// length 4 take slots 8-9, then 0-1. CopyMatch keeps length no larger than distance.
            /// </summary>
            internal byte[] CopyFromWindow(int distance, int length)
            {
                byte[] result = new byte[length];

                if (_position < distance)
                {
                    int tail = distance - _position;
                    if (tail < length)
                    {
                        Array.Copy(_buffer, windowSize - tail, result, 0, tail);
                        Array.Copy(_buffer, 0, result, tail, length - tail);
                    }
                    else
                    {
                        Array.Copy(_buffer, windowSize - tail, result, 0, length);
                    }
                }
                else
                {
                    Array.Copy(_buffer, _position - distance, result, 0, length);
                }
                return result;
            }
        }
    }
}
