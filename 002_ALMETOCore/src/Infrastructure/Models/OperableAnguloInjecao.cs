/*
 * Adds IOperable to AnguloInjecao by mapping Value onto Angulo. The RaisePropertyChanged override
 * follows each Angulo notification with one for Value, so listeners such as Escala see the change
 * under either name.
 */
using System;
using ALMETO.Core;

namespace ALMETO.Infrastructure.Models
{
    [Serializable]
    public class OperableAnguloInjecao : AnguloInjecao, IOperable, IEquatable<OperableAnguloInjecao>
    {
        public OperableAnguloInjecao()
        {
        }

        public OperableAnguloInjecao(decimal angulo)
            : base(angulo)
        {
        }

        public decimal Value
        {
            get { return Angulo; }
            set { Angulo = value; }
        }

        public bool Equals(OperableAnguloInjecao other)
        {
            return other != null && other.Angulo == Angulo;
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            base.RaisePropertyChanged(propertyName);
            // Notifications under any other property name pass through without a Value
            // notification.
            if (propertyName == nameof(Angulo))
            {
                base.RaisePropertyChanged(nameof(Value));
            }
        }
    }
}
