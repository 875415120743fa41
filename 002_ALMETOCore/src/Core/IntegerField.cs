/*
 * Holds an observable int setting. Assigning Value raises PropertyChanged only when it differs,
 * and unlike ByteField there is no range check.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class IntegerField : ModelBase
    {
        private int _value;

        public int Value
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
