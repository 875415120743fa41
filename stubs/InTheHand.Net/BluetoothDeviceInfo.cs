// Stand-in for 32feet.NET (InTheHand.Net.Sockets), which no package registry serves: BluetoothDeviceInfo, a device
// that discovery found, with its address, name and whether it is paired with this computer.

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        public BluetoothDeviceInfo(BluetoothAddress address)
        {
            DeviceAddress = address;
            DeviceName = address.ToString();
        }

        public BluetoothAddress DeviceAddress { get; }

        public string DeviceName { get; set; }

        public bool Authenticated
        {
            get { return Bluetooth.BluetoothSecurity.IsPaired(DeviceAddress); }
        }

        public override string ToString()
        {
            return DeviceName;
        }
    }
}
