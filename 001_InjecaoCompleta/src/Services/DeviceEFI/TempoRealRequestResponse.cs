/*
 * Answers returned by the real-time request callback: Granted, Denied or Delayed, numbered 0 to 2.
 */
namespace InjecaoCompleta.Services.DeviceEFI
{
    public enum TempoRealRequestResponse
    {
        Granted, Denied, Delayed
    }
}
