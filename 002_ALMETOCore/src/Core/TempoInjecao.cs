/*
 * Holds an injection time as a decimal. Setting Tempo announces it only on a real change, while
 * the constructor assigns the field silently, and ToString formats the number in the current
 * culture.
 */
using System;

namespace ALMETO.Core
{
    [Serializable]
    public class TempoInjecao : ModelBase
    {
        private decimal _tempo;

        public TempoInjecao()
        {
        }

        public TempoInjecao(decimal tempo)
        {
            _tempo = tempo;
        }

        public decimal Tempo
        {
            get { return _tempo; }
            set
            {
                if (_tempo == value)
                {
                    return;
                }
                _tempo = value;
                RaisePropertyChanged(() => Tempo);
            }
        }

        public override string ToString()
        {
            return Tempo.ToString();
        }
    }
}
