// Stand-in for LibUsbDotNet, which no package registry serves: UsbDevice (open by vendor/product id, open endpoints,
// close) and the bulk endpoint reader and writer. It reaches the devices plugged into UsbBus.

using LibUsbDotNet.Main;

namespace LibUsbDotNet
{
    public class UsbDevice
    {
        private bool isOpen;

        internal UsbDevice(IUsbFunction function)
        {
            Function = function;
            isOpen = true;
        }

        internal IUsbFunction Function { get; }

        public static UsbDevice OpenUsbDevice(UsbDeviceFinder finder)
        {
            var function = UsbBus.Find(finder.Vid, finder.Pid);
            return function == null ? null : new UsbDevice(function);
        }

        public UsbEndpointReader OpenEndpointReader(ReadEndpointID readEndpointID)
        {
            return new UsbEndpointReader(this, (byte)readEndpointID);
        }

        public UsbEndpointWriter OpenEndpointWriter(WriteEndpointID writeEndpointID)
        {
            return new UsbEndpointWriter(this, (byte)writeEndpointID);
        }

        public bool Close()
        {
            isOpen = false;
            return true;
        }

        internal bool Reachable => isOpen && UsbBus.IsAttached(Function);
    }

    public class UsbEndpointReader
    {
        private readonly UsbDevice device;
        private readonly byte epNum;

        internal UsbEndpointReader(UsbDevice device, byte epNum)
        {
            this.device = device;
            this.epNum = epNum;
        }

        public ErrorCode Read(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            transferLength = 0;
            if (!device.Reachable)
            {
                return ErrorCode.DeviceNotFound;
            }
            transferLength = device.Function.SendIn(epNum, buffer, offset, count, timeout);
            if (transferLength > 0)
            {
                return ErrorCode.None;
            }
            return device.Reachable ? ErrorCode.IoTimedOut : ErrorCode.DeviceNotFound;
        }
    }

    public class UsbEndpointWriter
    {
        private readonly UsbDevice device;
        private readonly byte epNum;

        internal UsbEndpointWriter(UsbDevice device, byte epNum)
        {
            this.device = device;
            this.epNum = epNum;
        }

        public ErrorCode Write(byte[] buffer, int offset, int count, int timeout, out int transferLength)
        {
            transferLength = 0;
            if (!device.Reachable)
            {
                return ErrorCode.DeviceNotFound;
            }
            // The timeout argument is ignored here, and the whole count is reported as written
            // with no error, whereas LibUsbDotNet performs a real bulk transfer that can time out
            // or return an error.
            device.Function.ReceiveOut(epNum, buffer, offset, count);
            transferLength = count;
            return ErrorCode.None;
        }
    }
}
