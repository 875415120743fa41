/*
 * Tests the USB connection against the simulated module. Each test attaches the module and opens a
 * connection in the constructor, and Dispose closes that connection before detaching. One test
 * checks that a refused write reports its reason and leaves the link usable, and the other checks
 * behaviour with no module attached.
 */
using System;
using System.IO;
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

        [Fact]
        public void UmPedidoRecusadoLevantaOMotivoEAConexaoSegue()
        {
            // A two-byte write starting at the last map address runs one byte past TamanhoMapa, so
            // the module refuses it with the reason "ENDERECO".
            var erro = Assert.Throws<DeviceEFIConnectionException>(() => conexao.Escrever(ProtocoloUsb.TamanhoMapa - 1, new byte[2]));

            Assert.Equal("ENDERECO", erro.Motivo);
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
    }
}
