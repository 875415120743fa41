/*
 * Holds a single decimal Value directly on ModelBase instead of wrapping another model, so a
 * change announces only Value. Equality and ToString both use that Value.
 */
using System;
using ALMETO.Core;

namespace ALMETO.Infrastructure.Models
{
    [Serializable]
    public class OperableSonda : ModelBase, IOperable, IEquatable<OperableSonda>
    {
        private decimal _value;

        public OperableSonda()
        {
        }

        public OperableSonda(decimal value)
        {
            // The field is set without notification, so constructing with a value raises nothing.
            _value = value;
        }

        public decimal Value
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

        public bool Equals(OperableSonda other)
        {
            return other != null && other.Value == Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
