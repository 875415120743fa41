// Stand-in for LibUsbDotNet, which no package registry serves: LibUsbDotNet.DeviceNotify, the notification of a
// device plugged in (DeviceArrival) or pulled out (DeviceRemoveComplete), raised for the devices of UsbBus.

using System;
using LibUsbDotNet.Main;

namespace LibUsbDotNet.DeviceNotify
{
    public enum EventType
    {
        DeviceArrival,
        DeviceRemoveComplete
    }

    public class UsbDeviceNotifyInfo
    {
        internal UsbDeviceNotifyInfo(int idVendor, int idProduct)
        {
            IdVendor = idVendor;
            IdProduct = idProduct;
        }

        public int IdVendor { get; }

        public int IdProduct { get; }
    }

    public class DeviceNotifyEventArgs : EventArgs
    {
        internal DeviceNotifyEventArgs(EventType eventType, UsbDeviceNotifyInfo device)
        {
            EventType = eventType;
            Device = device;
        }

        public EventType EventType { get; }

        public UsbDeviceNotifyInfo Device { get; }
    }

    /// <summary>
    /// The library's IDeviceNotifier also has an Enabled switch; this one has only the event, which
    /// every notifier opened receives.
    /// </summary>
    public interface IDeviceNotifier
    {
        event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;
    }

    public static class DeviceNotifier
    {
        public static IDeviceNotifier OpenDeviceNotifier()
        {
            var notifier = new Notifier();
            UsbBus.AddNotifier(notifier);
            return notifier;
        }

        internal class Notifier : IDeviceNotifier
        {
            public event EventHandler<DeviceNotifyEventArgs> OnDeviceNotify;

            internal void Raise(DeviceNotifyEventArgs args)
            {
                OnDeviceNotify?.Invoke(this, args);
            }
        }
    }
}
