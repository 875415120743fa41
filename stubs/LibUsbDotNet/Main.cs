// Stand-in for LibUsbDotNet, which no package registry serves: LibUsbDotNet.Main, the finder that names a device by
// vendor and product id, the endpoint ids and the error codes of a transfer.

namespace LibUsbDotNet.Main
{
    public class UsbDeviceFinder
    {
        public UsbDeviceFinder(int vid, int pid)
        {
            Vid = vid;
            Pid = pid;
        }

        public int Vid { get; }

        public int Pid { get; }
    }

    /// <summary>
    /// Only Ep01 here; LibUsbDotNet defines Ep01 through Ep15.
    /// </summary>
    public enum ReadEndpointID : byte
    {
        Ep01 = 0x81
    }

    public enum WriteEndpointID : byte
    {
        Ep01 = 0x01
    }

    public enum ErrorCode
    {
        None = 0,
        IoTimedOut,
        DeviceNotFound
    }
}
