/*
 * Holds a byte setting with Default, Minimo and Maximo bounds and an IsOffable flag. Each real
 * change of Value is range-checked and then announced.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class ByteField : ModelBase
    {
        private byte _value;
        private bool _isOffable;

        public byte Default { get; set; }

        public byte Minimo { get; set; }

        public byte Maximo { get; set; }

        public bool IsOffable
        {
            get { return _isOffable; }
            set
            {
                if (_isOffable == value)
                {
                    return;
                }
                _isOffable = value;
                RaisePropertyChanged(() => IsOffable);
            }
        }

        public byte Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                {
                    return;
                }
                // The value is kept even when out of range, since ValidateRange only records or
                // clears an error. Set Minimo and Maximo before Value, because changing them later
                // does not re-check.
                _value = value;
                ValidateRange(() => Value, value, Minimo, Maximo, Default);
                RaisePropertyChanged(() => Value);
            }
        }
    }
}
