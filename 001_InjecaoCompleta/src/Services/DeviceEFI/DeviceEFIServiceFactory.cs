using System;
using System.Threading.Tasks;
using InjecaoCompleta.Services.Connection;
using InTheHand.Net.Sockets;
using LibUsbDotNet.DeviceNotify;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// O serviço do módulo ligado: quando o módulo chega à USB (ou em ConnectUsbPortDevice) conecta-se a ele e avisa
    /// ServiceAvailable; quando o módulo sai (ou o serviço é descartado) avisa ServiceUnavailable.
    /// </summary>
    internal class DeviceEFIServiceFactory
    {
        private readonly object sync = new object();
        private readonly IDeviceNotifier notificador;
        private BluetoothClient bluetoothClient;

        private DeviceEFIServiceFactory()
        {
            notificador = DeviceNotifier.OpenDeviceNotifier();
            notificador.OnDeviceNotify += OnDeviceNotify;
        }

        public static DeviceEFIServiceFactory Instance { get; } = new DeviceEFIServiceFactory();

        /// <summary>O serviço do módulo conectado; null quando nenhum.</summary>
        public USBDeviceEFIService DeviceEFIService { get; private set; }

        public event EventHandler ServiceAvailable;

        public event EventHandler ServiceUnavailable;

        /// <returns>Se há um módulo conectado pela USB (conecta-se ao que estiver ligado).</returns>
        public Task<bool> ConnectUsbPortDevice()
        {
            return Task.Run(() => Conectar());
        }

        /// <summary>O cliente Bluetooth que procura o módulo.</summary>
        /// <param name="novo">Descarta o cliente que já havia e cria outro.</param>
        /// <exception cref="PlatformNotSupportedException">O computador não tem Bluetooth.</exception>
        public BluetoothClient GetBluetoothClient(bool novo)
        {
            if (novo || bluetoothClient == null)
            {
                bluetoothClient = new BluetoothClient();
            }
            return bluetoothClient;
        }

        private bool Conectar()
        {
            USBDeviceEFIService servico;
            lock (sync)
            {
                if (DeviceEFIService != null)
                {
                    return true;
                }
                var conexao = UsbDeviceEFIConnection.Abrir();
                if (conexao == null)
                {
                    return false;
                }
                servico = new USBDeviceEFIService(conexao);
                servico.Disposed += OnServiceDisposed;
                DeviceEFIService = servico;
            }
            ServiceAvailable?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private void OnServiceDisposed(object sender, EventArgs e)
        {
            lock (sync)
            {
                if (DeviceEFIService != sender)
                {
                    return;
                }
                DeviceEFIService = null;
            }
            ServiceUnavailable?.Invoke(this, EventArgs.Empty);
        }

        private void OnDeviceNotify(object sender, DeviceNotifyEventArgs e)
        {
            if (e.Device.IdVendor != ProtocoloUsb.VendorId || e.Device.IdProduct != ProtocoloUsb.ProductId)
            {
                return;
            }
            if (e.EventType == EventType.DeviceArrival)
            {
                Conectar();
            }
            else if (e.EventType == EventType.DeviceRemoveComplete)
            {
                DeviceEFIService?.Dispose();
            }
        }
    }
}
