/*
 * Wraps a byte value for generic code through IOperable's decimal Value. Changing Valor announces
 * Valor and then Value, and two instances are equal when their Valor matches.
 */
using System;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    [Serializable]
    public class CorrecaoNitro : ModelBase, IOperable, IEquatable<CorrecaoNitro>
    {
        private byte _valor;

        public CorrecaoNitro()
        {
        }

        public CorrecaoNitro(byte valor)
        {
            _valor = valor;
        }

        public byte Valor
        {
            get { return _valor; }
            set
            {
                if (_valor == value)
                {
                    return;
                }
                _valor = value;
                RaisePropertyChanged(() => Valor);
                RaisePropertyChanged(() => Value);
            }
        }

        public decimal Value
        {
            get { return Valor; }
            // The cast truncates (3.9 becomes 3) and throws OverflowException for values below 0
            // or above 255.
            set { Valor = (byte)value; }
        }

        public bool Equals(CorrecaoNitro other)
        {
            return other != null && other.Valor == Valor;
        }

        public override string ToString()
        {
            return Valor.ToString();
        }
    }
}
