/*
 * Holds four byte settings (Proporcional, Integral, Derivativo, Frequencia) in a serializable
 * ModelBase object. Each setter compares the new value with the stored one and returns early when
 * they are equal, so RaisePropertyChanged runs only on a real change.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class PidSonda : ModelBase
    {
        /// <summary>
        /// The backing fields are bytes, so each setting holds only 0–255, and all of them start at
        /// 0.
        /// </summary>
        private byte _proporcional;
        private byte _integral;
        private byte _derivativo;
        private byte _frequencia;

        public byte Proporcional
        {
            get { return _proporcional; }
            set
            {
                // Assigning the same value again, for example 10 over 10, leaves the object
                // untouched and raises nothing.
                if (_proporcional == value)
                    return;

                _proporcional = value;
                RaisePropertyChanged(() => Proporcional);
            }
        }

        public byte Integral
        {
            get { return _integral; }
            set
            {
                if (_integral == value)
                    return;

                _integral = value;
                RaisePropertyChanged(() => Integral);
            }
        }

        public byte Derivativo
        {
            get { return _derivativo; }
            set
            {
                if (_derivativo == value)
                    return;

                _derivativo = value;
                RaisePropertyChanged(() => Derivativo);
            }
        }

        public byte Frequencia
        {
            get { return _frequencia; }
            set
            {
                if (_frequencia == value)
                    return;

                _frequencia = value;
                RaisePropertyChanged(() => Frequencia);
            }
        }
    }
}
