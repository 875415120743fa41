/*
 * Reads typed values from a stream. Fixed-length strings and skips require the full byte count or
 * throw EndOfStreamException. Arrays are filled one element at a time through ReadArray, which
 * turns each flat position into indexes. ReadToEnd returns whatever is left of the underlying
 * stream.
 */
using System;
using System.IO;
using System.Text;

namespace StreamExtensions
{
    /// <summary>
    /// BinaryReader (little-endian) that also reads fixed-length strings (one byte per character), arrays of up to three
    /// dimensions (row-major), skips bytes and reads what is left.
    /// </summary>
    public class ExtendedBinaryReader : BinaryReader
    {
        /// <summary>Latin-1: one byte per character, each byte a character.</summary>
        internal static readonly Encoding Texto = Encoding.GetEncoding(28591);

        /// <summary>
        /// Passing Latin-1 here also sets how BinaryReader's own char and string reads decode.
        /// </summary>
        public ExtendedBinaryReader(Stream input)
            : base(input, Texto)
        {
        }

        public string ReadString(int length)
        {
            // Each byte becomes one character, so the result has exactly length characters.
            return Texto.GetString(ReadExactly(length));
        }

        public sbyte[] ReadSBytes(int length)
        {
            return (sbyte[])ReadArray(ReadSByte, length);
        }

        public byte[,] ReadBytes(int length1, int length2)
        {
            return (byte[,])ReadArray(ReadByte, length1, length2);
        }

        public short[] ReadShorts(int length)
        {
            return (short[])ReadArray(ReadInt16, length);
        }

        public short[,] ReadShorts(int length1, int length2)
        {
            return (short[,])ReadArray(ReadInt16, length1, length2);
        }

        public short[,,] ReadShorts(int length1, int length2, int length3)
        {
            return (short[,,])ReadArray(ReadInt16, length1, length2, length3);
        }

        public ushort[] ReadUshorts(int length)
        {
            return (ushort[])ReadArray(ReadUInt16, length);
        }

        public ushort[,] ReadUshorts(int length1, int length2)
        {
            return (ushort[,])ReadArray(ReadUInt16, length1, length2);
        }

        public ushort[,,] ReadUshorts(int length1, int length2, int length3)
        {
            return (ushort[,,])ReadArray(ReadUInt16, length1, length2, length3);
        }

        public void SkipBytes(int count)
        {
            // Reads and discards, so skipping past the end throws just like a short read.
            ReadExactly(count);
        }

        public byte[] ReadToEnd()
        {
            var restante = new MemoryStream();
            BaseStream.CopyTo(restante);
            // This is empty when the stream is already at its end.
            return restante.ToArray();
        }

        private byte[] ReadExactly(int count)
        {
            // At the end of the stream BinaryReader.ReadBytes returns fewer bytes instead of
            // throwing, so the length check is what enforces an exact read.
            var bytes = ReadBytes(count);
            if (bytes.Length < count)
            {
                throw new EndOfStreamException();
            }
            return bytes;
        }

        private static Array ReadArray<T>(Func<T> read, params int[] lengths)
        {
            // If any length is zero, the array is empty and nothing is read from the stream.
            var array = Array.CreateInstance(typeof(T), lengths);
            var indices = new int[lengths.Length];
            for (var i = 0; i < array.Length; i++)
            {
                var resto = i;
                // Splits the flat index starting from the last dimension, so the last index
                // changes fastest. For lengths {2,3} and i=4: indices[1]=4%3=1, resto=1, then
                // indices[0]=1%2=1, giving [1,1], the fifth value read.
                for (var d = lengths.Length - 1; d >= 0; d--)
                {
                    indices[d] = resto % lengths[d];
                    resto /= lengths[d];
                }
                array.SetValue(read(), indices);
            }
            return array;
        }
    }
}
