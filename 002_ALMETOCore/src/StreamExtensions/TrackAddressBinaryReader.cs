using System;
using System.Collections.Generic;
using System.IO;

namespace StreamExtensions
{
    /// <summary>
    /// Reads a module's map image and records, for each field path it reads, the field's address (its offset in the
    /// stream), so a field can later be written back to the module on its own. An array read under a path records the
    /// path (its first element) and each element as path[i], i being the row-major position
    /// (NomeCampo[Indice1 * Indice1Length + Indice2]); CreatePath makes the same name for a field read element by element.
    /// A path read again keeps its last address. Each path's size (of one element) is recorded too, and the lengths of an
    /// array read in several dimensions, so CreatePath can name an element by its indexes.
    /// </summary>
    public class TrackAddressBinaryReader : ExtendedBinaryReader
    {
        private readonly Dictionary<string, long> _enderecos = new Dictionary<string, long>();
        private readonly Dictionary<string, int> _tamanhos = new Dictionary<string, int>();
        private readonly Dictionary<string, int[]> _dimensoes = new Dictionary<string, int[]>();

        public TrackAddressBinaryReader(Stream input)
            : base(input)
        {
        }

        public IReadOnlyDictionary<string, long> Enderecos
        {
            get { return _enderecos; }
        }

        public IReadOnlyDictionary<string, int> Tamanhos
        {
            get { return _tamanhos; }
        }

        public long GetAddress(string path)
        {
            long endereco;
            if (!_enderecos.TryGetValue(path, out endereco))
            {
                throw new KeyNotFoundException(string.Format("O campo {0} não foi lido", path));
            }
            return endereco;
        }

        public string CreatePath(string path, int index)
        {
            return string.Format("{0}[{1}]", path, index);
        }

        public string CreatePath(string path, params int[] indices)
        {
            var posicao = indices[0];
            for (var i = 1; i < indices.Length; i++)
            {
                int[] dimensoes;
                if (!_dimensoes.TryGetValue(path, out dimensoes) || dimensoes.Length != indices.Length)
                {
                    throw new KeyNotFoundException(string.Format("O campo {0} não foi lido com {1} dimensões", path, indices.Length));
                }
                posicao = posicao * dimensoes[i] + indices[i];
            }
            return CreatePath(path, posicao);
        }

        public byte ReadByte(string path)
        {
            return Track(path, 1, 1, ReadByte);
        }

        public sbyte ReadSByte(string path)
        {
            return Track(path, 1, 1, ReadSByte);
        }

        public short ReadInt16(string path)
        {
            return Track(path, 1, 2, ReadInt16);
        }

        public ushort ReadUInt16(string path)
        {
            return Track(path, 1, 2, ReadUInt16);
        }

        public uint ReadUInt32(string path)
        {
            return Track(path, 1, 4, ReadUInt32);
        }

        public string ReadString(int length, string path)
        {
            return Track(path, 1, length, () => ReadString(length));
        }

        public byte[] ReadBytes(int length, string path)
        {
            return Track(path, length, 1, () => ReadBytes(length));
        }

        public byte[,] ReadBytes(int length1, int length2, string path)
        {
            _dimensoes[path] = new[] { length1, length2 };
            return Track(path, length1 * length2, 1, () => ReadBytes(length1, length2));
        }

        public sbyte[] ReadSBytes(int length, string path)
        {
            return Track(path, length, 1, () => ReadSBytes(length));
        }

        public short[] ReadShorts(int length, string path)
        {
            return Track(path, length, 2, () => ReadShorts(length));
        }

        public short[,] ReadShorts(int length1, int length2, string path)
        {
            _dimensoes[path] = new[] { length1, length2 };
            return Track(path, length1 * length2, 2, () => ReadShorts(length1, length2));
        }

        public short[,,] ReadShorts(int length1, int length2, int length3, string path)
        {
            _dimensoes[path] = new[] { length1, length2, length3 };
            return Track(path, length1 * length2 * length3, 2, () => ReadShorts(length1, length2, length3));
        }

        public ushort[] ReadUshorts(int length, string path)
        {
            return Track(path, length, 2, () => ReadUshorts(length));
        }

        public ushort[,] ReadUshorts(int length1, int length2, string path)
        {
            _dimensoes[path] = new[] { length1, length2 };
            return Track(path, length1 * length2, 2, () => ReadUshorts(length1, length2));
        }

        public ushort[,,] ReadUshorts(int length1, int length2, int length3, string path)
        {
            _dimensoes[path] = new[] { length1, length2, length3 };
            return Track(path, length1 * length2 * length3, 2, () => ReadUshorts(length1, length2, length3));
        }

        private T Track<T>(string path, int count, int size, Func<T> read)
        {
            var endereco = BaseStream.Position;
            var value = read();
            _enderecos[path] = endereco;
            _tamanhos[path] = size;
            if (count > 1)
            {
                for (var i = 0; i < count; i++)
                {
                    _enderecos[CreatePath(path, i)] = endereco + i * size;
                    _tamanhos[CreatePath(path, i)] = size;
                }
            }
            return value;
        }
    }
}
