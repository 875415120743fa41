/*
 * Wraps a throttle percentage as a decimal axis value reached through IOperable. Value maps
 * straight to Porcentagem with no cast or bounds, and a change announces Porcentagem and then
 * Value.
 */
using System;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    [Serializable]
    public class TPS : ModelBase, IOperable, IEquatable<TPS>
    {
        private decimal _porcentagem;

        public TPS()
        {
        }

        public TPS(decimal porcentagem)
        {
            _porcentagem = porcentagem;
        }

        public decimal Porcentagem
        {
            get { return _porcentagem; }
            set
            {
                if (_porcentagem == value)
                {
                    return;
                }
                _porcentagem = value;
                RaisePropertyChanged(() => Porcentagem);
                RaisePropertyChanged(() => Value);
            }
        }

        public decimal Value
        {
            get { return Porcentagem; }
            set { Porcentagem = value; }
        }

        public bool Equals(TPS other)
        {
            // Decimal equality ignores trailing zeros, so 50 and 50.0 match.
            // EqualityComparer<TPS>.Default calls this method, so Mapa's value fallback uses it.
            return other != null && other.Porcentagem == Porcentagem;
        }

        public override string ToString()
        {
            return Porcentagem.ToString();
        }
    }
}
