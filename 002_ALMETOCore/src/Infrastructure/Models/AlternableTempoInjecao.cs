using System;

namespace ALMETO.Infrastructure.Models
{
    /// <summary>Injection time cell of a bank that can inject alternately (each injector every other cycle, with the time doubled).</summary>
    [Serializable]
    public class AlternableTempoInjecao : OperableTempoInjecao
    {
        private bool _isAlternado;

        public AlternableTempoInjecao()
        {
        }

        public AlternableTempoInjecao(decimal tempo)
            : base(tempo)
        {
        }

        public bool IsAlternado
        {
            get { return _isAlternado; }
            set
            {
                if (_isAlternado == value)
                {
                    return;
                }
                _isAlternado = value;
                RaisePropertyChanged(() => IsAlternado);
            }
        }
    }
}
