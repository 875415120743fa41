/*
 * Keeps one shared USB service for the module and tells subscribers when it appears or goes away.
 * A device notifier drives it: arrival of the module's vendor and product ids connects, removal
 * disposes the service. Disposal comes back through the service's Disposed event, which clears the
 * current service and raises ServiceUnavailable. A lock keeps two connects from building two
 * services.
 */
using System;
using System.Threading.Tasks;
using InjecaoCompleta.Services.Connection;
using InTheHand.Net.Sockets;
using LibUsbDotNet.DeviceNotify;

namespace InjecaoCompleta.Services.DeviceEFI
{
    internal class DeviceEFIServiceFactory
    {
        private readonly object sync = new object();
        private readonly IDeviceNotifier notificador;
        private BluetoothClient bluetoothClient;

        private DeviceEFIServiceFactory()
        {
            // Runs once, when Instance is first built, so hot-plug events are watched for the life
            // of the process.
            notificador = DeviceNotifier.OpenDeviceNotifier();
            notificador.OnDeviceNotify += OnDeviceNotify;
        }

        public static DeviceEFIServiceFactory Instance { get; } = new DeviceEFIServiceFactory();

        public USBDeviceEFIService DeviceEFIService { get; private set; }

        public event EventHandler ServiceAvailable;

        public event EventHandler ServiceUnavailable;

        /// <summary>
        /// Same path as a hot-plug arrival, moved off the caller's thread.
        /// </summary>
        public Task<bool> ConnectUsbPortDevice()
        {
            return Task.Run(() => Conectar());
        }

        /// <summary>
        /// Reuses the last client unless novo asks for a fresh one.
        /// </summary>
        public BluetoothClient GetBluetoothClient(bool novo)
        {
            if (novo || bluetoothClient == null)
            {
                bluetoothClient = new BluetoothClient();
            }
            return bluetoothClient;
        }

        /// <summary>
        /// True when a service already exists or one was just built; false when no device is found.
        /// </summary>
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
            // Raised after the lock is released, so handlers may call back into the factory.
            ServiceAvailable?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private void OnServiceDisposed(object sender, EventArgs e)
        {
            lock (sync)
            {
                // A service that is no longer current leaves the current one in place.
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
            // A null device fails this check and is ignored.
            if (e.Device?.IdVendor != ProtocoloUsb.VendorId || e.Device.IdProduct != ProtocoloUsb.ProductId)
            {
                return;
            }
            if (e.EventType == EventType.DeviceArrival)
            {
                Conectar();
            }
            else if (e.EventType == EventType.DeviceRemoveComplete)
            {
                // The service's Disposed event then clears it through OnServiceDisposed.
                DeviceEFIService?.Dispose();
            }
        }
    }
}
