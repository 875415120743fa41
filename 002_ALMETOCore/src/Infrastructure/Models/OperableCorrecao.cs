/*
 * Adds IOperable to Correcao with Value mapped onto Porcentagem. Correcao's setter raises through
 * the lambda overload, which ends in this override, so each Porcentagem change is followed by a
 * Value notification.
 */
using System;
using ALMETO.Core;

namespace ALMETO.Infrastructure.Models
{
    [Serializable]
    public class OperableCorrecao : Correcao, IOperable, IEquatable<OperableCorrecao>
    {
        public OperableCorrecao()
        {
        }

        public OperableCorrecao(decimal porcentagem)
            : base(porcentagem)
        {
        }

        public decimal Value
        {
            get { return Porcentagem; }
            set { Porcentagem = value; }
        }

        public bool Equals(OperableCorrecao other)
        {
            return other != null && other.Porcentagem == Porcentagem;
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            base.RaisePropertyChanged(propertyName);
            if (propertyName == nameof(Porcentagem))
            {
                // Calling base avoids re-entering this override for the extra notification.
                base.RaisePropertyChanged(nameof(Value));
            }
        }
    }
}
