/*
 * Event data that names which AlarmType an alarm notification refers to.
 */
using System;

namespace InjecaoCompleta.Services.DeviceEFI
{
    public class AlarmEventArgs : EventArgs
    {
        public AlarmEventArgs(AlarmType alarm)
        {
            Alarm = alarm;
        }

        public AlarmType Alarm { get; }
    }
}
