using System.IO;
using StreamExtensions;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class StreamExtensionsTests
    {
        [Fact]
        public void ReaderRecordsTheAddressOfEachPathAndOfEachArrayElement()
        {
            var imagem = new MemoryStream();
            using (var writer = new ExtendedBinaryWriter(imagem))
            {
                writer.WriteString("MAPA");
                writer.Write((ushort)3000);
                writer.Write(new short[,] { { 1, 2, 3 }, { 4, -5, 6 } });
                writer.Write((byte)7);
                writer.Write(new byte[] { 8, 9 });
            }
            var reader = new TrackAddressBinaryReader(new MemoryStream(imagem.ToArray()));

            Assert.Equal("MAPA", reader.ReadString(4, "Nome"));
            Assert.Equal(3000, reader.ReadUInt16("Rpm"));
            var pontos = reader.ReadShorts(2, 3, "Ponto");
            reader.SkipBytes(2);
            var ultimo = reader.ReadByte(reader.CreatePath("Extra", 1));

            Assert.Equal(-5, pontos[1, 1]);
            Assert.Equal(9, ultimo);
            Assert.Equal(0, reader.GetAddress("Nome"));
            Assert.Equal(4, reader.GetAddress("Rpm"));
            Assert.Equal(6, reader.GetAddress("Ponto"));
            Assert.Equal(6 + 4 * 2, reader.GetAddress("Ponto[4]"));
            Assert.Equal(20, reader.GetAddress("Extra[1]"));
            Assert.Empty(reader.ReadToEnd());
        }
    }
}
