/*
 * Wraps a 16-bit value so generic code can use it through IOperable's decimal Value. Changing
 * Valor announces Valor and then Value, and equality compares Valor only.
 */
using System;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    [Serializable]
    public class CargaCorrecaoNitro : ModelBase, IOperable, IEquatable<CargaCorrecaoNitro>
    {
        private ushort _valor;

        public CargaCorrecaoNitro()
        {
        }

        public CargaCorrecaoNitro(ushort valor)
        {
            _valor = valor;
        }

        public ushort Valor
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
            // The cast drops fractions (12.7 becomes 12) and throws OverflowException for anything
            // outside 0 to 65535.
            set { Valor = (ushort)value; }
        }

        public bool Equals(CargaCorrecaoNitro other)
        {
            return other != null && other.Valor == Valor;
        }

        public override string ToString()
        {
            return Valor.ToString();
        }
    }
}
