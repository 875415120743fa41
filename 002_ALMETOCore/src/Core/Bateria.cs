/*
 * Serializable model for one decimal Tensao, with Value as a second name for the same number. A
 * real change notifies under both names. The constructor sets the field without notification. The
 * typed Equals compares Tensao only and returns false for null.
 */
using System;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Core
{
    [Serializable]
    public class Bateria : ModelBase, IOperable, IEquatable<Bateria>
    {
        private decimal _tensao;

        public Bateria()
        {
        }

        public Bateria(decimal tensao)
        {
            _tensao = tensao;
        }

        public decimal Tensao
        {
            get { return _tensao; }
            set
            {
                if (_tensao == value)
                {
                    return;
                }
                _tensao = value;
                RaisePropertyChanged(() => Tensao);
                // Value reads Tensao, so bindings to Value must also hear about this change.
                RaisePropertyChanged(() => Value);
            }
        }

        public decimal Value
        {
            get { return Tensao; }
            set { Tensao = value; }
        }

        public bool Equals(Bateria other)
        {
            return other != null && other.Tensao == Tensao;
        }

        public override string ToString()
        {
            return Tensao.ToString();
        }
    }
}
