/*
 * Holds an IMapa<MAP, MAP, RPM> and two decimals on a serializable ModelBase. Each sits behind a
 * setter that skips an equal value and otherwise stores it and calls the inherited
 * RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ControleContraPressao : ModelBase
    {
        public const string ContraPressaoMaximoCorrecaoFieldPath = "ContraPressaoMaximoCorrecaoFieldPath";
        public const string ContraPressaoTempoCorrecaoFieldPath = "ContraPressaoTempoCorrecaoFieldPath";
        /// <summary>
        /// MaximoCorrecao starts from this static default. Because the default is 0m, setting
        /// MaximoCorrecao to 0 on a new instance counts as no change and notifies nothing.
        /// </summary>
        public static readonly decimal DefMaximoCorrecao = 0m;

        private IMapa<MAP, MAP, RPM> _mapa;
        private decimal _maximoCorrecao = DefMaximoCorrecao;
        private decimal _tempoCorrecao;

        /// <summary>
        /// Mapa starts null and is compared by reference, so only assigning a different map
        /// instance notifies. Edits inside the current map do not.
        /// </summary>
        public IMapa<MAP, MAP, RPM> Mapa
        {
            get { return _mapa; }
            set
            {
                if (_mapa == value)
                    return;

                _mapa = value;
                RaisePropertyChanged(() => Mapa);
            }
        }

        public decimal MaximoCorrecao
        {
            get { return _maximoCorrecao; }
            set
            {
                if (_maximoCorrecao == value)
                    return;

                _maximoCorrecao = value;
                RaisePropertyChanged(() => MaximoCorrecao);
            }
        }

        public decimal TempoCorrecao
        {
            get { return _tempoCorrecao; }
            set
            {
                if (_tempoCorrecao == value)
                    return;

                _tempoCorrecao = value;
                RaisePropertyChanged(() => TempoCorrecao);
            }
        }
    }
}
