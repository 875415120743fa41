/*
 * Holds a cell as a plain decimal Value reached through IOperable. There is no separate named
 * property, so only Value is announced, and equality compares Value.
 */
using System;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    [Serializable]
    public class PWM : ModelBase, IOperable, IEquatable<PWM>
    {
        private decimal _value;

        public PWM()
        {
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

        public bool Equals(PWM other)
        {
            return other != null && other.Value == Value;
        }

        public override string ToString()
        {
            return Value.ToString();
        }
    }
}
