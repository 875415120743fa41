using System;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    /// <summary>
    /// Temperature: a column of a map or a stage limit. Graus is expressed in ValueUnit, the application's
    /// temperature unit (an enum of the application) in force when the value was made.
    /// </summary>
    [Serializable]
    public class Temperatura : ModelBase, IOperable, IEquatable<Temperatura>
    {
        private decimal _graus;
        private Enum _valueUnit;

        public Temperatura()
        {
        }

        /// <summary>
        /// ValueUnit stays null until it is set.
        /// </summary>
        public Temperatura(decimal graus)
        {
            _graus = graus;
        }

        public decimal Graus
        {
            get { return _graus; }
            set
            {
                if (_graus == value)
                {
                    return;
                }
                _graus = value;
                RaisePropertyChanged(() => Graus);
                // Value mirrors Graus, so bindings to Value must hear about it as well.
                RaisePropertyChanged(() => Value);
            }
        }

        public Enum ValueUnit
        {
            get { return _valueUnit; }
            set
            {
                // object.Equals compares boxed enums by value, and two nulls count as equal.
                if (Equals(_valueUnit, value))
                {
                    return;
                }
                _valueUnit = value;
                RaisePropertyChanged(() => ValueUnit);
            }
        }

        public decimal Value
        {
            get { return Graus; }
            set { Graus = value; }
        }

        public bool Equals(Temperatura other)
        {
            // The unit takes part, so the same Graus in two different units are not equal.
            return other != null && other.Graus == Graus && Equals(other.ValueUnit, ValueUnit);
        }

        public override string ToString()
        {
            return Graus.ToString();
        }
    }
}
