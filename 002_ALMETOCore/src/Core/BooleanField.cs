/*
 * Holds an observable boolean setting. Assigning Value raises PropertyChanged only when the new
 * value differs from the stored one.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class BooleanField : ModelBase
    {
        private bool _value;

        public bool Value
        {
            get { return _value; }
            set
            {
                if (_value == value)
                {
                    return;
                }
                _value = value;
                RaisePropertyChanged(() => Value);
            }
        }
    }
}
