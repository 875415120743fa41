/*
 * Internal interface for writing commands to a device as text or bytes, and reading text back.
 */
namespace InjecaoCompleta.Services.Connection
{
    interface IDeviceEFIConnection
    {
        void WriteToDevice(string command);

        void WriteToDevice(byte[] command);

        string ReadStringFromDevice();
    }
}
