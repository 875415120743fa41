/*
 * A serializable idle-solenoid calibration with three settings: a start-up actuation time, an
 * enrichment byte and an air-conditioning flag. Each setter returns early when the value is
 * unchanged. Otherwise it stores the value, runs ValidateRange with a Hint level for the numeric
 * settings, and then raises PropertyChanged. Because the field is written before ValidateRange
 * runs, the check reads the new value through the getter.
 */
using ALMETO.Core;
using Almeto.Mvvm;
using System;
using System.Linq.Expressions;
using ValidationHelpers;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CalibracoesSolenoideLenta : ModelBase
    {
        #region Public Fields

        public const byte DefaultEnriquecimento = 0;

        public static readonly decimal DefaultTempoAcionamentoPartida = 0;

        public const byte MinimoEnriquecimento = 0;

        public const byte MaximoEnriquecimento = 255;

        public static readonly decimal MinimoTempoAcionamentoPartida = 0;

        /// <summary>
        /// The upper limit is 25.5, and a decimal keeps the tenth exactly.
        /// </summary>
        public static readonly decimal MaximoTempoAcionamentoPartida = (decimal)25.5;

        #endregion

        #region Private Fields

        /// <summary>
        /// No initializer is given, so the field starts at 0, which matches
        /// DefaultTempoAcionamentoPartida.
        /// </summary>
        private decimal _tempoAcionamentoPartida;

        private byte _enriquecimento;

        private bool _arCondicionadoAtivado;

        #endregion

        #region Public Properties

        public decimal TempoAcionamentoPartida
        {
            get
            {
                return _tempoAcionamentoPartida;
            }
            set
            {
                if (value == _tempoAcionamentoPartida)
                {
                    return;
                }
                _tempoAcionamentoPartida = value;
                // The lambda names the property. The call passes its range of 0 to 25.5 and its
                // default of 0.
                ValidateRange(() => TempoAcionamentoPartida, TempoAcionamentoPartida, MinimoTempoAcionamentoPartida, MaximoTempoAcionamentoPartida, DefaultTempoAcionamentoPartida, ErrorLevel.Hint);
                RaisePropertyChanged(() => TempoAcionamentoPartida);
            }
        }

        public byte Enriquecimento
        {
            get
            {
                return _enriquecimento;
            }
            set
            {
                if (value == _enriquecimento)
                {
                    return;
                }
                _enriquecimento = value;
                // The range of 0 to 255 covers every byte value, so any value assigned here lies
                // inside it.
                ValidateRange(() => Enriquecimento, Enriquecimento, MinimoEnriquecimento, MaximoEnriquecimento, DefaultEnriquecimento, ErrorLevel.Hint);
                RaisePropertyChanged(() => Enriquecimento);
            }
        }

        /// <summary>
        /// Has no range check. It only stores the value and raises PropertyChanged.
        /// </summary>
        public bool ArCondicionadoAtivado
        {
            get
            {
                return _arCondicionadoAtivado;
            }
            set
            {
                if (value == _arCondicionadoAtivado)
                {
                    return;
                }
                _arCondicionadoAtivado = value;
                RaisePropertyChanged(() => ArCondicionadoAtivado);
            }
        }
        #endregion
    }
}
