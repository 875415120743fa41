/*
 * Drives USBDeviceEFIService against a simulated module that is attached before each test and
 * detached after it. It checks the factory's availability events, map switching, stepper motor
 * moves and the real-time write path. For real-time writes, a TrackAddressBinaryReader is first
 * walked over a zeroed map image to record the address of each named field. IniciarTempoReal takes
 * that layout. OnPropertyChanged then asks a callback, and writes the cast value into the module's
 * RAM at the recorded address only when the callback allows it.
 */
using System;
using System.IO;
using System.Linq;
using InjecaoCompleta.Services.Connection;
using InjecaoCompleta.Services.DeviceEFI;
using Simulacao;
using StreamExtensions;
using Xunit;

namespace InjecaoCompleta.Tests
{
    /// <summary>
    /// The simulated module is attached and detached through static calls, so the tests that use it
    /// share one collection and never run in parallel.
    /// </summary>
    [Collection("ModuloSimulado")]
    public class USBDeviceEFIServiceTests : IDisposable
    {
        private readonly ModuloSimulado modulo;
        private readonly USBDeviceEFIService servico;

        public USBDeviceEFIServiceTests()
        {
            var fabrica = DeviceEFIServiceFactory.Instance;
            // The module must be attached before DeviceEFIService is read; with nothing attached
            // the factory's service is null.
            modulo = ModuloSimulado.Attach();
            servico = fabrica.DeviceEFIService;
        }

        public void Dispose()
        {
            ModuloSimulado.Detach();
        }

        [Fact]
        public void OModuloQueChegaDaServicoEOQueSaiOTira()
        {
            var fabrica = DeviceEFIServiceFactory.Instance;
            var disponivel = 0;
            var indisponivel = 0;
            EventHandler onDisponivel = (s, e) => disponivel++;
            EventHandler onIndisponivel = (s, e) => indisponivel++;
            fabrica.ServiceAvailable += onDisponivel;
            fabrica.ServiceUnavailable += onIndisponivel;
            try
            {
                // The fixture has already attached a module, so this detach raises
                // ServiceUnavailable once. Connecting with nothing attached then returns false.
                ModuloSimulado.Detach();
                Assert.Equal(1, indisponivel);
                Assert.Null(fabrica.DeviceEFIService);
                Assert.False(fabrica.ConnectUsbPortDevice().Result);

                // Reattaching raises ServiceAvailable once, and the later successful connect does
                // not raise it again.
                ModuloSimulado.Attach();
                Assert.Equal(1, disponivel);
                Assert.Equal(ConnectionSource.USB, fabrica.DeviceEFIService.Source);
                Assert.True(fabrica.ConnectUsbPortDevice().Result);
                Assert.Equal(1, disponivel);
            }
            finally
            {
                // The factory is a shared instance, so the handlers are removed to keep later
                // tests from counting into these closures.
                fabrica.ServiceAvailable -= onDisponivel;
                fabrica.ServiceUnavailable -= onIndisponivel;
            }
        }

        [Fact]
        public void TrocarMapaAtivoTrocaOMapaQueRodaNoModulo()
        {
            // Map 3 is stored at index 2, so the number given to TrocarMapaAtivo is one-based.
            // After the switch, that map's first byte appears at RAM address 0.
            modulo.Mapas[2][0] = 0x55;

            servico.TrocarMapaAtivo(3);

            Assert.Equal(3, modulo.MapaAtivo);
            Assert.Equal(3, servico.MapaAtivo);
            Assert.Equal(0x55, modulo.Ram[0]);
        }

        [Fact]
        public void OMotorDePassoAndaNoModulo()
        {
            // Two steps forward and one back leave position 1, and the reset returns it to 0.
            servico.MotorPassoAvancar();
            servico.MotorPassoAvancar();
            servico.MotorPassoRetrocede();
            Assert.Equal(1, modulo.PosicaoMotorPasso);

            servico.MotorPassoReset();
            Assert.Equal(0, modulo.PosicaoMotorPasso);
        }

        [Fact]
        public void UmaAlteracaoAdiadaSoChegaAoModuloEmSendDelayedTempoRealRequests()
        {
            IniciarTempoRealComCampo(100);
            // Every request is answered Delayed, so the value waits in a queue instead of reaching
            // RAM.
            Func<string, object, TempoRealRequestResponse> adiar = (campo, valor) => TempoRealRequestResponse.Delayed;

            servico.OnPropertyChanged(0x1234, "Campo", adiar, m => (ushort)m);

            Assert.True(servico.HasDelayedTempoRealRequests());
            Assert.Equal(new byte[2], modulo.Ram.Skip(100).Take(2));

            servico.SendDelayedTempoRealRequests();

            Assert.False(servico.HasDelayedTempoRealRequests());
            // Once the queue is sent, 0x1234 lands little-endian at addresses 100 and 101, and the
            // queue is empty afterwards.
            Assert.Equal(new byte[] { 0x34, 0x12 }, modulo.Ram.Skip(100).Take(2));
        }

        [Fact]
        public void UmaAlteracaoPermitidaChegaJaAoModuloEUmaNegadaNao()
        {
            IniciarTempoRealComCampo(200);
            var perguntas = 0;
            Func<string, object, TempoRealRequestResponse> negar = (campo, valor) => { perguntas++; return TempoRealRequestResponse.Denied; };
            Func<string, object, TempoRealRequestResponse> permitir = (campo, valor) => { perguntas++; return TempoRealRequestResponse.Granted; };

            // The request is denied, so RAM stays zero.
            servico.OnPropertyChanged(7, "Campo", negar, m => (byte)m);
            Assert.Equal(new byte[2], modulo.Ram.Skip(200).Take(2));

            // Um byte num campo de dois bytes ocupa o campo todo.
            servico.OnPropertyChanged(-2, "Campo", permitir, m => (sbyte)m);
            Assert.Equal(new byte[] { 0xFE, 0xFF }, modulo.Ram.Skip(200).Take(2));

            // O valor que o módulo já tem não é perguntado de novo.
            servico.OnPropertyChanged(-2, "Campo", permitir, m => (short)m);
            // The count of 2 is one denial plus one grant. The third call is the one skipped, even
            // though its value is cast to a different type.
            Assert.Equal(2, perguntas);
            Assert.False(servico.HasDelayedTempoRealRequests());
        }

        [Fact]
        public void UmaCelulaDeMapaVaiAoEnderecoDaSuaLinhaEColuna()
        {
            var leitor = new TrackAddressBinaryReader(new MemoryStream(new byte[ProtocoloUsb.TamanhoMapa]));
            // 300 bytes are skipped, then a 2 x 3 block of shorts is named "Mapa". Cell (1, 2)
            // therefore sits at 300 + (1 * 3 + 2) * 2 = 310.
            leitor.ReadBytes(300);
            leitor.ReadShorts(2, 3, "Mapa");
            servico.IniciarTempoReal(new byte[ProtocoloUsb.TamanhoMapa], leitor, (campo, valor) => TempoRealRequestResponse.Granted);

            servico.OnPropertyChanged(-1, "Mapa", (campo, valor) => TempoRealRequestResponse.Granted, m => (short)m, 1, 2);

            // -1 is written as 0xFF 0xFF.
            Assert.Equal(new byte[] { 0xFF, 0xFF }, modulo.Ram.Skip(300 + (1 * 3 + 2) * 2).Take(2));
        }

        [Fact]
        public void UmCampoLidoElementoAElementoVaiAoEnderecoDoSeuElemento()
        {
            var leitor = new TrackAddressBinaryReader(new MemoryStream(new byte[ProtocoloUsb.TamanhoMapa]));
            leitor.ReadBytes(400);
            // Each element gets its own path, so element 1 starts at 400 + 8 = 408, and "Pedal" is
            // padded with spaces to eight bytes.
            leitor.ReadString(8, leitor.CreatePath("Nomes", 0));
            leitor.ReadString(8, leitor.CreatePath("Nomes", 1));
            servico.IniciarTempoReal(new byte[ProtocoloUsb.TamanhoMapa], leitor, (campo, valor) => TempoRealRequestResponse.Granted);

            servico.OnPropertyChanged("Pedal", "Nomes", (campo, valor) => TempoRealRequestResponse.Granted, m => m, 1);

            Assert.Equal("Pedal   ", System.Text.Encoding.ASCII.GetString(modulo.Ram, 408, 8));
        }

        [Fact]
        public void ABotoeiraComASenhaPadraoPedeTrocaDeSenha()
        {
            // Wait wraps the failure in an AggregateException. The inner PushButtonException
            // carries SenhaPadrao for the simulated module's default button password.
            var erro = Assert.Throws<AggregateException>(() => servico.GetPushButtonAsync(ModuloSimulado.SenhaBotaoPadrao).Wait());

            Assert.Equal(PushButtonError.SenhaPadrao, ((PushButtonException)erro.InnerException).Error);
        }

        private void IniciarTempoRealComCampo(int endereco)
        {
            var leitor = new TrackAddressBinaryReader(new MemoryStream(new byte[ProtocoloUsb.TamanhoMapa]));
            // Skipping endereco bytes records the UInt16 field "Campo" at that address. The image
            // given to IniciarTempoReal is zeroed, like the RAM region the tests check before any
            // write.
            leitor.ReadBytes(endereco);
            leitor.ReadUInt16("Campo");
            servico.IniciarTempoReal(new byte[ProtocoloUsb.TamanhoMapa], leitor, (campo, valor) => TempoRealRequestResponse.Granted);
        }
    }
}
