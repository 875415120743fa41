using System;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// Um alarme que o módulo ligou (AlarmOn).
    /// </summary>
    public class AlarmEventArgs : EventArgs
    {
        public AlarmEventArgs(AlarmType alarm)
        {
            Alarm = alarm;
        }

        public AlarmType Alarm { get; }
    }
}
