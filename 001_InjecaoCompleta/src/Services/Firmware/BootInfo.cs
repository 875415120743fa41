/*
 * Holds boot details that are set once in the constructor: a possibly null device model, a version
 * string, and a checksum-checking flag.
 */
namespace InjecaoCompleta.Services.Firmware
{
    public class BootInfo
    {
        public AlmetoDevice? Device { get; }
        public string Version { get; }
        public bool ChecksChecksum { get; }
        
        public BootInfo(AlmetoDevice? device, string version, bool checksChecksum)
        {
            Device = device;
            Version = version;
            ChecksChecksum = checksChecksum;
        }
    }
}
