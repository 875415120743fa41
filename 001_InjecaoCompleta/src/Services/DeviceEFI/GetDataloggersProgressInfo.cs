/*
 * Progress report while all dataloggers are read: which one is being read, out of how many, and
 * the percentage reported for it.
 */
namespace InjecaoCompleta.Services.DeviceEFI
{
    public class GetDataloggersProgressInfo
    {
        public GetDataloggersProgressInfo(int datalogger, int count, int percentage)
        {
            Datalogger = datalogger;
            Count = count;
            Percentage = percentage;
        }

        /// <summary>O datalogger sendo lido, a partir de 1.</summary>
        public int Datalogger { get; }

        public int Count { get; }

        public int Percentage { get; }
    }
}
