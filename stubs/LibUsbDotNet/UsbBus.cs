// Stand-in for LibUsbDotNet, which no package registry serves: the USB bus behind it. Where the real library asks the
// operating system, this one keeps the devices plugged in here (a stand-in device calls Attach/Detach) and raises the
// arrival/removal notification of DeviceNotify for them. The stand-in module (ModuloSimulado) is on it from the start.

using System.Collections.Generic;
using LibUsbDotNet.DeviceNotify;

namespace LibUsbDotNet.Main
{
    internal interface IUsbFunction
    {
        int Vid { get; }

        int Pid { get; }

        void ReceiveOut(byte endpoint, byte[] buffer, int offset, int count);

        int SendIn(byte endpoint, byte[] buffer, int offset, int count, int timeout);
    }

    internal static class UsbBus
    {
        private static readonly object sync = new object();
        private static readonly List<IUsbFunction> devices = new List<IUsbFunction>();
        private static readonly List<DeviceNotifier.Notifier> notifiers = new List<DeviceNotifier.Notifier>();

        static UsbBus()
        {
            // ModuloSimulado.Attach(modulo) sets Atual before its first call here: that module is then the one on the cable.
            if (Simulacao.ModuloSimulado.Atual == null)
            {
                Simulacao.ModuloSimulado.Attach();
            }
        }

        internal static void Attach(IUsbFunction device)
        {
            lock (sync)
            {
                devices.Add(device);
            }
            Notify(EventType.DeviceArrival, device);
        }

        internal static void Detach(IUsbFunction device)
        {
            bool removed;
            lock (sync)
            {
                removed = devices.Remove(device);
            }
            if (removed)
            {
                Notify(EventType.DeviceRemoveComplete, device);
            }
        }

        internal static bool IsAttached(IUsbFunction device)
        {
            lock (sync)
            {
                return devices.Contains(device);
            }
        }

        internal static IUsbFunction Find(int vid, int pid)
        {
            lock (sync)
            {
                return devices.Find(d => d.Vid == vid && d.Pid == pid);
            }
        }

        internal static void AddNotifier(DeviceNotifier.Notifier notifier)
        {
            lock (sync)
            {
                notifiers.Add(notifier);
            }
        }

        private static void Notify(EventType eventType, IUsbFunction device)
        {
            DeviceNotifier.Notifier[] current;
            lock (sync)
            {
                current = notifiers.ToArray();
            }
            var args = new DeviceNotifyEventArgs(eventType, new UsbDeviceNotifyInfo(device.Vid, device.Pid));
            foreach (var notifier in current)
            {
                notifier.Raise(args);
            }
        }
    }
}
