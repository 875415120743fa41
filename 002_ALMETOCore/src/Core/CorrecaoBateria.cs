using System;

namespace ALMETO.Core
{
    /// <summary>Injection time added at a battery voltage (ms): the cell of the battery correction map.</summary>
    [Serializable]
    public class CorrecaoBateria : ModelBase
    {
        private decimal _tempo;

        public CorrecaoBateria()
        {
        }

        public CorrecaoBateria(decimal tempo)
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
