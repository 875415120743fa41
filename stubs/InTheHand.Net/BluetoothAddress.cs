// Stand-in for 32feet.NET (InTheHand.Net), which no package registry serves: BluetoothAddress, the 48-bit address of
// a Bluetooth device, compared by value.

namespace InTheHand.Net
{
    /// <summary>
    /// The library's BluetoothAddress can also be parsed from text and formatted with a format
    /// string; this one cannot.
    /// </summary>
    public sealed class BluetoothAddress
    {
        private readonly long _address;

        public BluetoothAddress(long address)
        {
            _address = address & 0xFFFFFFFFFFFF;
        }

        public long ToInt64()
        {
            return _address;
        }

        public override bool Equals(object obj)
        {
            var other = obj as BluetoothAddress;
            return other != null && other._address == _address;
        }

        public override int GetHashCode()
        {
            return _address.GetHashCode();
        }

        public override string ToString()
        {
            return _address.ToString("X12");
        }

        public static bool operator ==(BluetoothAddress x, BluetoothAddress y)
        {
            return ReferenceEquals(x, null) ? ReferenceEquals(y, null) : x.Equals(y);
        }

        public static bool operator !=(BluetoothAddress x, BluetoothAddress y)
        {
            return !(x == y);
        }
    }
}
