using System;
using System.IO;
using System.Linq;
using InjecaoCompleta.Services.Connection;
using Simulacao;
using Xunit;

namespace InjecaoCompleta.Tests
{
    // Os testes que ligam o módulo simulado à USB (estado estático) ficam nesta coleção, um de cada vez.
    [Collection("ModuloSimulado")]
    public class UsbDeviceEFIConnectionTests : IDisposable
    {
        private readonly UsbDeviceEFIConnection conexao;

        public UsbDeviceEFIConnectionTests()
        {
            ModuloSimulado.Attach();
            conexao = UsbDeviceEFIConnection.Abrir();
        }

        public void Dispose()
        {
            conexao.Dispose();
            ModuloSimulado.Detach();
        }

        private static byte[] Imagem(int semente)
        {
            var imagem = new byte[ProtocoloUsb.TamanhoMapa];
            new Random(semente).NextBytes(imagem);
            return imagem;
        }

        [Fact]
        public void UmMapaGravadoNumSlotELidoDeVolta()
        {
            var imagem = Imagem(1);
            var progresso = new System.Collections.Generic.List<int>();

            conexao.GravarMapa(2, imagem);

            Assert.Equal(imagem, conexao.LerMapa(2, new Progresso(progresso.Add)));
            Assert.NotEqual(imagem, conexao.LerMapa(1));
            Assert.Equal(100, progresso.Last());
        }

        [Fact]
        public void EscritasNoMapaAoVivoSoChegamAoSlotAoSalvar()
        {
            conexao.IniciarTempoReal(Imagem(2));
            conexao.Escrever(1000, new byte[] { 0x34, 0x12 });

            Assert.Equal(new byte[] { 0x34, 0x12 }, conexao.LerMapaRam().Skip(1000).Take(2));
            Assert.NotEqual(Imagem(2), conexao.LerMapa(3));

            conexao.SalvarAlteracoes(3);

            var salvo = conexao.LerMapa(3);
            Assert.Equal(new byte[] { 0x34, 0x12 }, salvo.Skip(1000).Take(2));
            Assert.Equal(Imagem(2).Take(1000), salvo.Take(1000));
        }

        [Fact]
        public void UmPedidoRecusadoLevantaOMotivoEAConexaoSegue()
        {
            var erro = Assert.Throws<DeviceEFIConnectionException>(() => conexao.Escrever(ProtocoloUsb.TamanhoMapa - 1, new byte[2]));

            Assert.Equal(ProtocoloUsb.ErroEndereco, erro.Motivo);
            conexao.TrocarMapaAtivo(4);
            Assert.Equal(4, conexao.LerMapaAtivo());
        }

        [Fact]
        public void SemModuloNaUsbNaoHaConexaoEAAbertaFalha()
        {
            ModuloSimulado.Detach();

            Assert.Null(UsbDeviceEFIConnection.Abrir());
            Assert.Throws<IOException>(() => conexao.Ack());
        }

        private class Progresso : IProgress<int>
        {
            private readonly Action<int> relatar;

            public Progresso(Action<int> relatar)
            {
                this.relatar = relatar;
            }

            public void Report(int value)
            {
                relatar(value);
            }
        }
    }
}
