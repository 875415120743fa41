// Stand-in for the Almeto module (SFI Pro, model word 0xAA10) at the other end of the USB cable, which is not here:
// a device that LibUsbDotNet's stand-in finds once Attach() plugs it in (Detach() pulls it out; both raise the
// arrival/removal notification). It keeps the module's state and answers the program's USB protocol, whose ids,
// endpoint use and commands it repeats from 001_InjecaoCompleta/src/Services/Connection/ProtocoloUsb.cs: a request is an
// ASCII line "COMANDO arg..." ended by '\n'; when its last token is "#n", n raw bytes follow the line. The answer is
// "OK valor..." (followed by n bytes when its last token is "#n") or "ERRO motivo".
// The stand-in bus (UsbBus) plugs one in when it is first used.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using LibUsbDotNet.Main;

namespace Simulacao
{
    public partial class ModuloSimulado : IUsbFunction
    {
        public const int VendorId = 0xA1E7;
        public const int ProductId = 0x0010;
        public const ushort Modelo = 0xAA10;
        public const int TamanhoMapa = 32768;
        public const int NumeroMapas = 4;
        public const int TamanhoParametros = 32;
        public const int TamanhoProduto = 64;
        public const int TamanhoBotao = 32;
        public const int NumeroMedidores = 16;
        public const int NumeroEntradas = 14;
        public const int LinhasCorrecaoSonda = 50;
        public const int ColunasCorrecaoSondaTps = 11;
        public const int ColunasCorrecaoSondaMap = 26;
        public const uint MemoriaDatalogger = 1 << 20;
        public const string SenhaBotaoPadrao = "0000";

        public const int CanalBorboleta = 1;
        public const int CanalPedal = 2;
        public const int CanalMotorPasso = 8;

        private readonly object sync = new object();
        private readonly List<byte> entrada = new List<byte>();
        private readonly Queue<byte> saida = new Queue<byte>();

        public ModuloSimulado()
        {
            Mapas = new byte[NumeroMapas][];
            for (var i = 0; i < NumeroMapas; i++)
            {
                Mapas[i] = (byte[])MapaPadrao.Clone();
            }
            Ram = (byte[])Mapas[0].Clone();
            var enderecoBluetooth = new byte[6];
            new Random().NextBytes(enderecoBluetooth);
            Array.Copy(enderecoBluetooth, ParametrosPadrao, enderecoBluetooth.Length);
            Parametros = (byte[])ParametrosPadrao.Clone();
        }

        public static ModuloSimulado Atual { get; private set; }

        public static ModuloSimulado Attach()
        {
            return Attach(new ModuloSimulado());
        }

        public static ModuloSimulado Attach(ModuloSimulado modulo)
        {
            Detach();
            Atual = modulo;
            UsbBus.Attach(modulo);
            return modulo;
        }

        public static void Detach()
        {
            var modulo = Atual;
            if (modulo == null)
            {
                return;
            }
            Atual = null;
            UsbBus.Detach(modulo);
            lock (modulo.sync)
            {
                modulo.entrada.Clear();
                modulo.saida.Clear();
                Monitor.PulseAll(modulo.sync);
            }
        }

        public string Versao { get; set; } = "7.6.0";

        /// <summary>Mapas gravados: Mapas[n - 1] é o mapa n.</summary>
        public byte[][] Mapas { get; }

        public int MapaAtivo { get; private set; } = 1;

        public byte[] Ram { get; private set; }

        public bool TempoReal { get; private set; }

        public byte[] MapaPadrao { get; } = new byte[TamanhoMapa];

        public byte[] Parametros { get; private set; }

        public byte[] ParametrosPadrao { get; } = new byte[TamanhoParametros];

        public long EnderecoBluetooth
        {
            get
            {
                long endereco = 0;
                for (var i = 5; i >= 0; i--)
                {
                    endereco = (endereco << 8) | Parametros[i];
                }
                return endereco;
            }
        }

        public short[] Medidores { get; } = new short[NumeroMedidores];

        public short PedalBaixo { get; private set; }

        public short PedalAlto { get; private set; }

        public short BorboletaAlta { get; private set; }

        public short CalibracaoMap { get; private set; }

        public short CalibracaoMapGravada { get; private set; }

        public short CalibracaoSonda { get; private set; }

        public short CalibracaoSondaGravada { get; private set; }

        public bool PontoTravado { get; private set; }

        /// <summary>Janela do distribuidor medida, em dentes.</summary>
        public decimal JanelaDistribuidor { get; set; }

        public short PosicaoMotorPasso { get; private set; }

        /// <summary>Correções aprendidas da sonda, [rotação * colunas + carga], em décimos de %.</summary>
        public short[] CorrecaoSondaTps { get; } = new short[LinhasCorrecaoSonda * ColunasCorrecaoSondaTps];

        public short[] CorrecaoSondaMap { get; } = new short[LinhasCorrecaoSonda * ColunasCorrecaoSondaMap];

        /// <summary>Bit i: AlarmType i.</summary>
        public byte Alarmes { get; set; }

        public List<byte> Avarias { get; } = new List<byte>();

        public List<byte[]> Dataloggers { get; } = new List<byte[]>();

        public bool GravandoDatalogger { get; private set; }

        /// <summary>Testes de saída em curso: saída → ligado, vezes, intervalo, desligado no início, desligado no fim.</summary>
        public Dictionary<int, int[]> TestesSaida { get; } = new Dictionary<int, int[]>();

        /// <summary>Resultado do teste de pull-up por entrada: 0 bom, 1 erro em alto, 2 erro em baixo.</summary>
        public byte[] EstadoPullUp { get; } = new byte[NumeroEntradas];

        public byte[] Senha { get; private set; } = new byte[0];

        public byte[] Produto { get; private set; } = new byte[TamanhoProduto];

        public byte[] Botao { get; private set; } = new byte[TamanhoBotao];

        public string SenhaBotao { get; private set; } = SenhaBotaoPadrao;

        public byte IdCan { get; private set; }

        public byte? ModeloSondaCan { get; private set; }

        public bool ModoBoot { get; private set; }

        int IUsbFunction.Vid => VendorId;

        int IUsbFunction.Pid => ProductId;

        void IUsbFunction.ReceiveOut(byte endpoint, byte[] buffer, int offset, int count)
        {
            lock (sync)
            {
                entrada.AddRange(buffer.Skip(offset).Take(count));
                int fim;
                while ((fim = entrada.IndexOf((byte)'\n')) >= 0)
                {
                    var argumentos = Encoding.ASCII.GetString(entrada.ToArray(), 0, fim)
                        .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    var tamanhoDados = argumentos.Length > 0 && argumentos[argumentos.Length - 1].StartsWith("#")
                        ? int.Parse(argumentos[argumentos.Length - 1].Substring(1))
                        : 0;
                    if (entrada.Count < fim + 1 + tamanhoDados)
                    {
                        return;
                    }
                    var dados = entrada.Skip(fim + 1).Take(tamanhoDados).ToArray();
                    entrada.RemoveRange(0, fim + 1 + tamanhoDados);
                    foreach (var b in Executar(argumentos, dados))
                    {
                        saida.Enqueue(b);
                    }
                    Monitor.PulseAll(sync);
                }
            }
        }

        int IUsbFunction.SendIn(byte endpoint, byte[] buffer, int offset, int count, int timeout)
        {
            lock (sync)
            {
                var limite = DateTime.UtcNow.AddMilliseconds(timeout);
                while (saida.Count == 0)
                {
                    var resta = limite - DateTime.UtcNow;
                    if (resta <= TimeSpan.Zero || Atual != this)
                    {
                        return 0;
                    }
                    Monitor.Wait(sync, resta);
                }
                var n = 0;
                while (n < count && saida.Count > 0)
                {
                    buffer[offset + n++] = saida.Dequeue();
                }
                return n;
            }
        }
    }
}
