/*
 * Wraps an engine speed as a ushort for EscalaRPM and map rows, exposing it as IOperable's decimal
 * Value. A change announces Rotacoes and then Value.
 */
using System;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    [Serializable]
    public class RPM : ModelBase, IOperable, IEquatable<RPM>
    {
        private ushort _rotacoes;

        public RPM()
        {
        }

        public RPM(ushort rotacoes)
        {
            _rotacoes = rotacoes;
        }

        public ushort Rotacoes
        {
            get { return _rotacoes; }
            set
            {
                if (_rotacoes == value)
                {
                    return;
                }
                _rotacoes = value;
                RaisePropertyChanged(() => Rotacoes);
                RaisePropertyChanged(() => Value);
            }
        }

        public decimal Value
        {
            get { return Rotacoes; }
            // The cast drops fractions (1500.9 becomes 1500) and throws OverflowException below 0
            // or above 65535, before any Escala check runs.
            set { Rotacoes = (ushort)value; }
        }

        public bool Equals(RPM other)
        {
            return other != null && other.Rotacoes == Rotacoes;
        }

        public override string ToString()
        {
            return Rotacoes.ToString();
        }
    }
}
