/*
 * Wraps one byte Value (0–255) in a serializable ModelBase; its setter calls RaisePropertyChanged
 * only when the byte actually changes.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class SelecaoMapaField : ModelBase
    {
        private byte _value;

        public byte Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                    return;

                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }
    }
}
