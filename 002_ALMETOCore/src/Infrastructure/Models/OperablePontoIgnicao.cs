/*
 * Adds IOperable to PontoIgnicao with Value mapped onto Ponto. PontoIgnicao's setter announces
 * Ponto through the lambda overload, which reaches this override, so a Value notification follows
 * for Escala and bound views.
 */
using System;
using ALMETO.Core;

namespace ALMETO.Infrastructure.Models
{
    [Serializable]
    public class OperablePontoIgnicao : PontoIgnicao, IOperable, IEquatable<OperablePontoIgnicao>
    {
        public OperablePontoIgnicao()
        {
        }

        public OperablePontoIgnicao(decimal ponto)
            : base(ponto)
        {
        }

        public decimal Value
        {
            get { return Ponto; }
            set { Ponto = value; }
        }

        public bool Equals(OperablePontoIgnicao other)
        {
            // Instances are equal when their Ponto values are equal as decimals, for example 10
            // and 10.00.
            return other != null && other.Ponto == Ponto;
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            base.RaisePropertyChanged(propertyName);
            if (propertyName == nameof(Ponto))
            {
                base.RaisePropertyChanged(nameof(Value));
            }
        }
    }
}
