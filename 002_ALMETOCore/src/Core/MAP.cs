/*
 * Value reads and writes Pressao directly, with no cast, so any decimal passes through to Escala
 * and other IOperable users. A change announces Pressao and then Value.
 */
using System;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    /// <summary>Manifold pressure (bar, relative to the atmosphere): a column of a map.</summary>
    [Serializable]
    public class MAP : ModelBase, IOperable, IEquatable<MAP>
    {
        private decimal _pressao;

        public MAP()
        {
        }

        public MAP(decimal pressao)
        {
            _pressao = pressao;
        }

        public decimal Pressao
        {
            get { return _pressao; }
            set
            {
                if (_pressao == value)
                {
                    return;
                }
                _pressao = value;
                RaisePropertyChanged(() => Pressao);
                RaisePropertyChanged(() => Value);
            }
        }

        public decimal Value
        {
            get { return Pressao; }
            set { Pressao = value; }
        }

        public bool Equals(MAP other)
        {
            // Pressures compare as decimals, so 1.0 and 1.00 are equal.
            // EqualityComparer<MAP>.Default uses this method, which lets Mapa's getter find a
            // column from an equal but distinct MAP.
            return other != null && other.Pressao == Pressao;
        }

        public override string ToString()
        {
            return Pressao.ToString();
        }
    }
}
