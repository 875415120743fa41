// Stand-in for 32feet.NET (InTheHand.Net.Bluetooth), which no package registry serves: BluetoothSecurity, pairing
// this computer with a device. The stand-in pairs with the devices in range of BluetoothClient's discovery and
// keeps the paired addresses for the process.

using System.Collections.Generic;
using System.Linq;
using InTheHand.Net.Sockets;

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothSecurity
    {
        private static readonly HashSet<BluetoothAddress> paired = new HashSet<BluetoothAddress>();

        public static bool PairRequest(BluetoothAddress device, string pin)
        {
            if (!BluetoothClient.DevicesInRange().Any(n => n.DeviceAddress == device))
            {
                return false;
            }
            lock (paired)
            {
                paired.Add(device);
            }
            return true;
        }

        internal static bool IsPaired(BluetoothAddress device)
        {
            lock (paired)
            {
                return paired.Contains(device);
            }
        }
    }
}
