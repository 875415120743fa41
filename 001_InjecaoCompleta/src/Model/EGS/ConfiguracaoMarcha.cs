/*
 * Holds the settings of one gear entry as stored in Geral.ConfiguracoesMarchas: cut and rearm
 * times, a minimum rotation, a decimal TpsBE value, injection and probe-target corrections, and a
 * correction time. Each setter compares the new value with the stored one and returns if they are
 * equal. Otherwise it stores the value and calls RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EGS
{
    [Serializable]
    public class ConfiguracaoMarcha : ModelBase
    {
        private decimal _tempoCorte;
        private decimal _tempoRearme;
        /// <summary>
        /// RotacaoMinima is the only integer field, a ushort from 0 to 65535. The other fields are
        /// decimals and keep any fraction given.
        /// </summary>
        private ushort _rotacaoMinima;
        private decimal _tpsBE;
        /// <summary>
        /// The correction fields are decimal and accept negative values, and the setters apply no
        /// range or sign check.
        /// </summary>
        private decimal _correcaoInjecao;
        private decimal _correcaoAlvoSonda;
        private decimal _tempoCorrecao;

        public decimal TempoCorte
        {
            get { return _tempoCorte; }
            set
            {
                // Decimal == compares value only, so setting 0.50 over a stored 0.5 returns here,
                // keeps the stored scale and makes no notification call.
                if (_tempoCorte == value)
                    return;

                _tempoCorte = value;
                RaisePropertyChanged(() => TempoCorte);
            }
        }

        public decimal TempoRearme
        {
            get { return _tempoRearme; }
            set
            {
                if (_tempoRearme == value)
                    return;

                _tempoRearme = value;
                RaisePropertyChanged(() => TempoRearme);
            }
        }

        public ushort RotacaoMinima
        {
            get { return _rotacaoMinima; }
            set
            {
                if (_rotacaoMinima == value)
                    return;

                _rotacaoMinima = value;
                RaisePropertyChanged(() => RotacaoMinima);
            }
        }

        public decimal TpsBE
        {
            get { return _tpsBE; }
            set
            {
                if (_tpsBE == value)
                    return;

                _tpsBE = value;
                RaisePropertyChanged(() => TpsBE);
            }
        }

        public decimal CorrecaoInjecao
        {
            get { return _correcaoInjecao; }
            set
            {
                if (_correcaoInjecao == value)
                    return;

                _correcaoInjecao = value;
                RaisePropertyChanged(() => CorrecaoInjecao);
            }
        }

        public decimal CorrecaoAlvoSonda
        {
            get { return _correcaoAlvoSonda; }
            set
            {
                if (_correcaoAlvoSonda == value)
                    return;

                _correcaoAlvoSonda = value;
                RaisePropertyChanged(() => CorrecaoAlvoSonda);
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
