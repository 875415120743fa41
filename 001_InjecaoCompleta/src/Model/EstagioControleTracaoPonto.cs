/*
 * Holds one traction-control timing stage as a decimal correction and a decimal time. Each is set
 * through a guard that skips equal values and otherwise stores the value and calls
 * RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class EstagioControleTracaoPonto : ModelBase
    {
        /// <summary>
        /// Correcao is a signed decimal, so negative corrections are accepted.
        /// </summary>
        private decimal _correcao;
        private decimal _tempo;

        public decimal Correcao
        {
            get { return _correcao; }
            set
            {
                if (_correcao == value)
                    return;

                _correcao = value;
                RaisePropertyChanged(() => Correcao);
            }
        }

        public decimal Tempo
        {
            get { return _tempo; }
            set
            {
                if (_tempo == value)
                    return;

                _tempo = value;
                RaisePropertyChanged(() => Tempo);
            }
        }
    }
}
