/*
 * Value notifications and range checks both come from the RaisePropertyChanged override. A change
 * of Tempo, MinimoTempo or MaximoTempo re-checks Tempo against the current bounds, so moving a
 * bound can add or clear Tempo's error without changing Tempo.
 */
using System;
using ALMETO.Core;

namespace ALMETO.Infrastructure.Models
{
    /// <summary>
    /// CorrecaoBateria that map views operate on through IOperable (Value is Tempo), within [MinimoTempo, MaximoTempo]:
    /// the module keeps it in a byte of hundredths, signed in newer versions (-1.28 to 1.27 ms), unsigned before
    /// (up to 2.55 ms).
    /// </summary>
    [Serializable]
    public class OperableCorrecaoBateria : CorrecaoBateria, IOperable, IEquatable<OperableCorrecaoBateria>
    {
        /// <summary>
        /// The defaults span both byte layouts (-1.28 to 2.55), so either layout passes until the
        /// bounds are set for one of them.
        /// </summary>
        private decimal _minimoTempo = -1.28M;
        private decimal _maximoTempo = 2.55M;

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

        public decimal MinimoTempo
        {
            get { return _minimoTempo; }
            set
            {
                if (_minimoTempo == value)
                {
                    return;
                }
                _minimoTempo = value;
                RaisePropertyChanged(() => MinimoTempo);
            }
        }

        public decimal MaximoTempo
        {
            get { return _maximoTempo; }
            set
            {
                if (_maximoTempo == value)
                {
                    return;
                }
                _maximoTempo = value;
                RaisePropertyChanged(() => MaximoTempo);
            }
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
            if (propertyName == nameof(Tempo) || propertyName == nameof(MinimoTempo) || propertyName == nameof(MaximoTempo))
            {
                // Bounds are inclusive and 0 is quoted as the default. Under -1.28 to 1.27, 1.27
                // passes, while 1.30 is kept but gets an error. This check runs after the Value
                // notification, so Value listeners see the new Tempo before its error is recorded.
                ValidateRange(() => Tempo, Tempo, MinimoTempo, MaximoTempo, 0M);
            }
        }
    }
}
