using System;
using System.IO;

namespace StreamExtensions
{
    /// <summary>
    /// BinaryWriter (little-endian) that also writes arrays of up to three dimensions (row-major) and strings as their
    /// characters only (one byte each, no length), the layout ExtendedBinaryReader reads.
    /// </summary>
    public class ExtendedBinaryWriter : BinaryWriter
    {
        public ExtendedBinaryWriter(Stream output)
            : base(output, ExtendedBinaryReader.Texto)
        {
        }

        public void WriteString(string value)
        {
            Write(ExtendedBinaryReader.Texto.GetBytes(value));
        }

        public void Write(short[] values)
        {
            WriteArray(values);
        }

        public void Write(ushort[] values)
        {
            WriteArray(values);
        }

        public void Write(short[,] values)
        {
            WriteArray(values);
        }

        public void Write(ushort[,] values)
        {
            WriteArray(values);
        }

        public void Write(short[,,] values)
        {
            WriteArray(values);
        }

        private void WriteArray(Array values)
        {
            foreach (var value in values)
            {
                if (value is short)
                {
                    Write((short)value);
                }
                else
                {
                    Write((ushort)value);
                }
            }
        }
    }
}
