using System;
using ALMETO.Core;

namespace ALMETO.Infrastructure.Models
{
    /// <summary>CorrecaoBateria that map views operate on through IOperable (Value is Tempo).</summary>
    [Serializable]
    public class OperableCorrecaoBateria : CorrecaoBateria, IOperable, IEquatable<OperableCorrecaoBateria>
    {
        public OperableCorrecaoBateria()
        {
        }

        public OperableCorrecaoBateria(decimal tempo)
            : base(tempo)
        {
        }

        public decimal Value
        {
            get { return Tempo; }
            set { Tempo = value; }
        }

        public bool Equals(OperableCorrecaoBateria other)
        {
            return other != null && other.Tempo == Tempo;
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            base.RaisePropertyChanged(propertyName);
            if (propertyName == nameof(Tempo))
            {
                base.RaisePropertyChanged(nameof(Value));
            }
        }
    }
}
