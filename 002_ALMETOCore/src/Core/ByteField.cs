using System;

namespace ALMETO.Core
{
    /// <summary>A byte setting with its limits and default; a value outside [Minimo, Maximo] is reported. IsOffable: the setting can be switched off.</summary>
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
                _value = value;
                ValidateRange(() => Value, value, Minimo, Maximo, Default);
                RaisePropertyChanged(() => Value);
            }
        }
    }
}
