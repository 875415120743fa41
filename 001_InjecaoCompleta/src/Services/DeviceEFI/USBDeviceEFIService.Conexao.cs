using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading;
using ALMETO.Core;
using InjecaoCompleta.Services.Connection;
using InjecaoCompleta.Services.Helpers;
using Semver;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// O serviço do módulo ligado à USB: a ligação (UsbDeviceEFIConnection), a identidade do módulo e, durante o
    /// tempo real, a leitura periódica dos medidores e alarmes.
    /// </summary>
    internal partial class USBDeviceEFIService
    {
        /// <summary>Intervalo da leitura dos medidores e alarmes, em milissegundos.</summary>
        private const int IntervaloMedidores = 250;

        private readonly UsbDeviceEFIConnection conexao;
        private Timer timerMedidores;
        private byte alarmes;
        private int mapaAtivo;

        internal USBDeviceEFIService(UsbDeviceEFIConnection conexao)
        {
            this.conexao = conexao;
            ushort modelo;
            string versao;
            conexao.Identificar(out modelo, out versao);
            VersaoModulo = versao;
            ModeloEquipamento = modelo == SfiProtocol.ModeloEquipamento ? AlmetoDevice.ALMETO_3410EGS : (AlmetoDevice?)null;
            mapaAtivo = conexao.LerMapaAtivo();
        }

        public event AlarmEventHandler AlarmOn;

        public event EventHandler Disposed;

        public ConnectionSource Source
        {
            get { return ConnectionSource.USB; }
        }

        public Stream DeviceConnectionStream
        {
            get { return conexao.Stream; }
        }

        public bool Trace { get; set; }

        public SemVersion VersaoModulo { get; }

        /// <summary>
        /// O modelo do módulo: o SFI (SfiProtocol.ModeloEquipamento), cuja imagem tem todos os recursos (EGS incluído), é
        /// o mais completo; null para outro módulo.
        /// </summary>
        public AlmetoDevice? ModeloEquipamento { get; }

        public int MapaAtivo
        {
            get { return mapaAtivo; }
            private set
            {
                mapaAtivo = value;
                RaisePropertyChanged(nameof(MapaAtivo));
            }
        }

        public Medidores Medidores { get; } = new Medidores();

        public void Ack()
        {
            Conexao().Ack();
        }

        public void Restart()
        {
            Conexao().Reiniciar();
            DesligarTempoReal();
        }

        public void BootMode()
        {
            Conexao().ModoBoot();
        }

        public void Dispose()
        {
            DesligarTempoReal();
            conexao.Dispose();
            Disposed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A ligação com o módulo, para um pedido; com Trace ligado, o pedido fica registrado no trace.
        /// </summary>
        private UsbDeviceEFIConnection Conexao([CallerMemberName] string pedido = null)
        {
            if (Trace)
            {
                System.Diagnostics.Trace.WriteLine(pedido, nameof(USBDeviceEFIService));
            }
            return conexao;
        }

        /// <summary>
        /// Lê os medidores e os alarmes do módulo; cada alarme que acabou de ligar levanta AlarmOn. Sem o módulo (saiu
        /// da USB ou está em modo boot) a leitura fica para a próxima vez.
        /// </summary>
        private void AtualizarMedidores()
        {
            byte ligados;
            try
            {
                Medidores.Atualizar(conexao.LerMedidores());
                ligados = conexao.LerAlarmes();
            }
            catch (Exception e) when (e is IOException || e is TimeoutException || e is DeviceEFIConnectionException || e is ObjectDisposedException)
            {
                return;
            }
            var novos = ligados & ~alarmes;
            alarmes = ligados;
            foreach (AlarmType alarme in Enum.GetValues(typeof(AlarmType)))
            {
                if ((novos & (1 << (int)alarme)) != 0)
                {
                    AlarmOn?.Invoke(this, new AlarmEventArgs(alarme));
                }
            }
        }
    }
}
