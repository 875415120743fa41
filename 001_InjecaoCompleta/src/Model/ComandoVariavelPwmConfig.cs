/*
 * A serializable PWM output setting with a frequency, a drive mode and a control type. Each setter
 * returns early on an unchanged value and raises PropertyChanged otherwise. Frequency is also
 * passed to ValidateRange, with 4 and 1000 as its limits and 100 as its default. The two enum
 * fields start at their first members, Normal and Pwm. The frequency field starts at 0.
 */
using Almeto.Mvvm;
using System;
using ValidationHelpers;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ComandoVariavelPwmConfig : ALMETO.Core.ModelBase
    {
        /// <summary>
        /// Normal is 0 and Invertido is 1.
        /// </summary>
        public enum ModoAcionamentoOptions
        {
            Normal,
            Invertido
        }

        /// <summary>
        /// Pwm is 0 and Graus is 1.
        /// </summary>
        public enum TipoControleOptions
        {
            Pwm,
            Graus
        }

        public static readonly decimal MinimoFrequencia = 4;
        public static readonly decimal MaximoFrequencia = 1000;
        public static readonly decimal DefaultFrequencia = 100;

        protected readonly PropertyNotifier PropertyNotifier;

        private decimal _frequencia;
        private ModoAcionamentoOptions _modoAcionamento;
        private TipoControleOptions _tipoControle;

        public decimal Frequencia
        {
            get { return _frequencia; }
            set
            {
                if (_frequencia == value)
                    return;
                _frequencia = value;
                // The check runs after the store, so it sees the new value. For example, assigning
                // 2 is stored and then checked against the range of 4 to 1000.
                ValidateRange(() => Frequencia, Frequencia, MinimoFrequencia, MaximoFrequencia, DefaultFrequencia, ErrorLevel.Hint);
                RaisePropertyChanged(() => Frequencia);
            }
        }

        public ModoAcionamentoOptions ModoAcionamento
        {
            get { return _modoAcionamento; }
            set
            {
                if (_modoAcionamento == value)
                    return;
                _modoAcionamento = value;
                RaisePropertyChanged(() => ModoAcionamento);
            }
        }

        public TipoControleOptions TipoControle
        {
            get { return _tipoControle; }
            set
            {
                if (_tipoControle == value)
                    return;
                _tipoControle = value;
                RaisePropertyChanged(() => TipoControle);
            }
        }
        
    }
}
