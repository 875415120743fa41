/*
 * Holds two bool switches and a ushort RPMIniciarDataLogger, each notifying through ModelBase only
 * when its value changes.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class DataloggerConfig : ModelBase
    {
        /// <summary>
        /// Both bools start false; they are independent, and nothing here makes one depend on the
        /// other.
        /// </summary>
        private bool _iniciarDataLogger;
        private bool _iniciarDataLoggerBurnout;
        /// <summary>
        /// This is a ushort, so RPMIniciarDataLogger ranges from 0 to 65535.
        /// </summary>
        private ushort _rPMIniciarDataLogger;

        public bool IniciarDataLogger
        {
            get { return _iniciarDataLogger; }
            set
            {
                if (_iniciarDataLogger == value)
                    return;

                _iniciarDataLogger = value;
                RaisePropertyChanged(() => IniciarDataLogger);
            }
        }

        public bool IniciarDataLoggerBurnout
        {
            get { return _iniciarDataLoggerBurnout; }
            set
            {
                if (_iniciarDataLoggerBurnout == value)
                    return;

                _iniciarDataLoggerBurnout = value;
                RaisePropertyChanged(() => IniciarDataLoggerBurnout);
            }
        }

        public ushort RPMIniciarDataLogger
        {
            get { return _rPMIniciarDataLogger; }
            set
            {
                // Equal writes return early, so repeated assignments from a bound control raise no
                // extra notifications.
                if (_rPMIniciarDataLogger == value)
                    return;

                _rPMIniciarDataLogger = value;
                RaisePropertyChanged(() => RPMIniciarDataLogger);
            }
        }
    }
}
