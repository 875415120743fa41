/*
 * Pairs a datalogger's position on the module, counted from 0, with its size in bytes.
 */
namespace InjecaoCompleta.Services.DeviceEFI
{
    public class DataloggerKey
    {
        public DataloggerKey(int index, uint size)
        {
            Index = index;
            Size = size;
        }

        public int Index { get; }

        public uint Size { get; }
    }
}
