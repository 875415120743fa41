// Stand-in for 32feet.NET (InTheHand.Net.Sockets), which no package registry serves: BluetoothClient's device
// discovery. The device in range is the stand-in module on the USB cable (Simulacao.ModuloSimulado.Atual), under the
// Bluetooth address that its parameters hold.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Simulacao;

namespace InTheHand.Net.Sockets
{
    public class BluetoothClient
    {
        public const string ModuleName = "Almeto SFI";

        /// <summary>
        /// discoverableOnly is ignored, so only the device in range is ever listed, whereas the
        /// library, with it false, also lists remembered devices that are out of range.
        /// </summary>
        public IAsyncResult BeginDiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown,
            bool discoverableOnly, AsyncCallback callback, object state)
        {
            var completion = new TaskCompletionSource<BluetoothDeviceInfo[]>(state);
            Task.Run(() =>
            {
                try
                {
                    completion.SetResult(DevicesInRange()
                        .Where(n => n.Authenticated ? authenticated || remembered : unknown)
                        .Take(maxDevices)
                        .ToArray());
                }
                catch (Exception e)
                {
                    completion.SetException(e);
                }
                callback?.Invoke(completion.Task);
            });
            return completion.Task;
        }

        public BluetoothDeviceInfo[] EndDiscoverDevices(IAsyncResult asyncResult)
        {
            return ((Task<BluetoothDeviceInfo[]>)asyncResult).GetAwaiter().GetResult();
        }

        internal static List<BluetoothDeviceInfo> DevicesInRange()
        {
            var devices = new List<BluetoothDeviceInfo>();
            var module = ModuloSimulado.Atual;
            if (module != null)
            {
                devices.Add(new BluetoothDeviceInfo(new BluetoothAddress(module.EnderecoBluetooth)) { DeviceName = ModuleName });
            }
            return devices;
        }
    }
}
