/*
 * Describes one rapid-injection stage: a temperature, initial and intermediate pulses,
 * intermediate and maximum rotation, a rapid-injection time and a hot-engine delay. Temperature
 * starts at 60 through a public static default, while every other field starts at zero. Each
 * setter returns on an equal value, and otherwise stores the value and calls RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class EstagioInjecaoRapida : ModelBase
    {
        /// <summary>
        /// This is static readonly, so it is fixed once the type is initialized, and other code can
        /// read it as the starting temperature.
        /// </summary>
        public static readonly decimal DefaultTemperatura = 60m;

        /// <summary>
        /// This initializer runs for each new instance before any constructor body, and no
        /// constructor here resets it, so Temperatura reads 60 until a setter changes it.
        /// </summary>
        private decimal _temperatura = DefaultTemperatura;
        private decimal _pulsoInicial;
        private decimal _pulsoIntermediario;
        /// <summary>
        /// The two rotations are ushort, 0 to 65535, and no setter requires RotacaoIntermediaria to
        /// stay below RotacaoMaxima.
        /// </summary>
        private ushort _rotacaoIntermediaria;
        private ushort _rotacaoMaxima;
        private decimal _tempoInjecaoRapida;
        private decimal _atrasoMotorQuente;

        public decimal Temperatura
        {
            get { return _temperatura; }
            set
            {
                // Setting 60.0 on a fresh instance returns here because 60.0m == 60m, so no
                // RaisePropertyChanged call happens.
                if (_temperatura == value)
                    return;

                _temperatura = value;
                RaisePropertyChanged(() => Temperatura);
            }
        }

        public decimal PulsoInicial
        {
            get { return _pulsoInicial; }
            set
            {
                if (_pulsoInicial == value)
                    return;

                _pulsoInicial = value;
                RaisePropertyChanged(() => PulsoInicial);
            }
        }

        public decimal PulsoIntermediario
        {
            get { return _pulsoIntermediario; }
            set
            {
                if (_pulsoIntermediario == value)
                    return;

                _pulsoIntermediario = value;
                RaisePropertyChanged(() => PulsoIntermediario);
            }
        }

        public ushort RotacaoIntermediaria
        {
            get { return _rotacaoIntermediaria; }
            set
            {
                if (_rotacaoIntermediaria == value)
                    return;

                _rotacaoIntermediaria = value;
                RaisePropertyChanged(() => RotacaoIntermediaria);
            }
        }

        public ushort RotacaoMaxima
        {
            get { return _rotacaoMaxima; }
            set
            {
                if (_rotacaoMaxima == value)
                    return;

                _rotacaoMaxima = value;
                RaisePropertyChanged(() => RotacaoMaxima);
            }
        }

        public decimal TempoInjecaoRapida
        {
            get { return _tempoInjecaoRapida; }
            set
            {
                if (_tempoInjecaoRapida == value)
                    return;

                _tempoInjecaoRapida = value;
                RaisePropertyChanged(() => TempoInjecaoRapida);
            }
        }

        public decimal AtrasoMotorQuente
        {
            get { return _atrasoMotorQuente; }
            set
            {
                if (_atrasoMotorQuente == value)
                    return;

                _atrasoMotorQuente = value;
                RaisePropertyChanged(() => AtrasoMotorQuente);
            }
        }
    }
}
