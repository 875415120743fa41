/*
 * Holds traction pressure-control settings: an activation-mode option, a control type, unsigned
 * difference and speed limits, decimal pressure values, a byte delay and a signed injection
 * correction. Every property uses the same setter: it returns when the new value equals the stored
 * one, and otherwise stores the value and calls RaisePropertyChanged with a lambda naming that
 * property. Nothing here relates one value to another, so pairs such as DiferencaMinima and
 * DiferencaMaxima are stored independently.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EBC
{
    [Serializable]
    public class ControlePressaoTracao : ModelBase
    {
        private EbcControlePressaoTracaoModoAtivacaoOptions _modoAtivacao;
        private TipoControlePressao _tipoControle;
        /// <summary>
        /// The difference limits are ushort, 0 to 65535, so neither field can hold a negative
        /// difference.
        /// </summary>
        private ushort _diferencaMaxima;
        private ushort _diferencaMinima;
        private decimal _pressaoAdicional;
        /// <summary>
        /// Decimal equality ignores trailing zeros. Setting QuedaPressao to 2.50 while 2.5 is
        /// stored leaves the field and its scale unchanged and calls nothing.
        /// </summary>
        private decimal _quedaPressao;
        private ushort _velocidadeMinima;
        /// <summary>
        /// AtrasoPonto is a byte, 0 to 255, so it cannot hold a negative delay.
        /// </summary>
        private byte _atrasoPonto;
        /// <summary>
        /// CorrecaoInjecao is the only signed field, an sbyte from -128 to 127, so a correction can
        /// go in either direction. An int of 200 cast unchecked becomes -56.
        /// </summary>
        private sbyte _correcaoInjecao;

        public EbcControlePressaoTracaoModoAtivacaoOptions ModoAtivacao
        {
            get { return _modoAtivacao; }
            set
            {
                if (_modoAtivacao == value)
                    return;

                _modoAtivacao = value;
                RaisePropertyChanged(() => ModoAtivacao);
            }
        }

        public TipoControlePressao TipoControle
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

        public ushort DiferencaMaxima
        {
            get { return _diferencaMaxima; }
            set
            {
                if (_diferencaMaxima == value)
                    return;

                _diferencaMaxima = value;
                RaisePropertyChanged(() => DiferencaMaxima);
            }
        }

        public ushort DiferencaMinima
        {
            get { return _diferencaMinima; }
            set
            {
                if (_diferencaMinima == value)
                    return;

                _diferencaMinima = value;
                RaisePropertyChanged(() => DiferencaMinima);
            }
        }

        public decimal PressaoAdicional
        {
            get { return _pressaoAdicional; }
            set
            {
                if (_pressaoAdicional == value)
                    return;

                _pressaoAdicional = value;
                RaisePropertyChanged(() => PressaoAdicional);
            }
        }

        public decimal QuedaPressao
        {
            get { return _quedaPressao; }
            set
            {
                if (_quedaPressao == value)
                    return;

                _quedaPressao = value;
                RaisePropertyChanged(() => QuedaPressao);
            }
        }

        public ushort VelocidadeMinima
        {
            get { return _velocidadeMinima; }
            set
            {
                if (_velocidadeMinima == value)
                    return;

                _velocidadeMinima = value;
                RaisePropertyChanged(() => VelocidadeMinima);
            }
        }

        public byte AtrasoPonto
        {
            get { return _atrasoPonto; }
            set
            {
                if (_atrasoPonto == value)
                    return;

                _atrasoPonto = value;
                RaisePropertyChanged(() => AtrasoPonto);
            }
        }

        public sbyte CorrecaoInjecao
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
    }
}
