/*
 * Holds sixteen settings, each in a private field behind a setter that skips equal values and
 * otherwise stores the value and raises a property-change notification. It shares several field
 * names and types with CorteAquecimento, but it adds TpsTwoStep, the other TwoStep-named fields,
 * AberturaBE, RotacaoAcima, a boolean ModoAvancado and a GravacaoLogger value from
 * Almeto.Wpf.Graph. No setter checks ranges or ties fields together, so any combination of values
 * can be stored.
 */
using System;
using ALMETO.Core;
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CorteArrancada : ModelBase
    {
        /// <summary>
        /// This class has its own starting SondaAlvo, separate from
        /// CorteAquecimento.DefaultSondaAlvo, so changing one does not affect the other class.
        /// </summary>
        public static readonly decimal DefaultSondaAlvo = 0m;

        private ushort _rotacaoCorte;
        private decimal _pontoIgnicao;
        private ushort _ativacaoCorrecoes;
        /// <summary>
        /// This is an sbyte, so Enriquecimento spans -128 to 127.
        /// </summary>
        private sbyte _enriquecimento;
        /// <summary>
        /// The byte fields here, TpsTwoStep and the three Porcentagem fields, range from 0 to 255.
        /// </summary>
        private byte _tpsTwoStep;
        private ushort _rotacaoPonto;
        private decimal _atrasoPonto;
        private byte _porcentagemCorte;
        private byte _porcentagemNitroTwoStep;
        private byte _porcentagemCorteTwoStep;
        /// <summary>
        /// Starts from DefaultSondaAlvo, which is readonly and so gives every instance the same
        /// starting value.
        /// </summary>
        private decimal _sondaAlvo = DefaultSondaAlvo;
        /// <summary>
        /// AberturaBE, like the other decimals, compares numerically: 3.0 and 3.00 count as equal,
        /// so the second assignment raises nothing.
        /// </summary>
        private decimal _aberturaBE;
        private decimal _atrasoPontoTwoStep;
        /// <summary>
        /// The ushort fields RotacaoCorte, AtivacaoCorrecoes, RotacaoPonto and RotacaoAcima each
        /// range from 0 to 65535.
        /// </summary>
        private ushort _rotacaoAcima;
        /// <summary>
        /// Stays false until set; setting it to the value it already holds raises no notification.
        /// </summary>
        private bool _modoAvancado;
        /// <summary>
        /// Holds whatever GravacaoLogger value is assigned; the class sets no initial value, so the
        /// field starts at the type's default.
        /// </summary>
        private GravacaoLogger _gravacaoLogger;

        public ushort RotacaoCorte
        {
            get { return _rotacaoCorte; }
            set
            {
                if (_rotacaoCorte == value)
                    return;

                _rotacaoCorte = value;
                // The notification fires after the field is written, so handlers that read
                // RotacaoCorte see the new value.
                RaisePropertyChanged(() => RotacaoCorte);
            }
        }

        public decimal PontoIgnicao
        {
            get { return _pontoIgnicao; }
            set
            {
                if (_pontoIgnicao == value)
                    return;

                _pontoIgnicao = value;
                RaisePropertyChanged(() => PontoIgnicao);
            }
        }

        public ushort AtivacaoCorrecoes
        {
            get { return _ativacaoCorrecoes; }
            set
            {
                if (_ativacaoCorrecoes == value)
                    return;

                _ativacaoCorrecoes = value;
                RaisePropertyChanged(() => AtivacaoCorrecoes);
            }
        }

        public sbyte Enriquecimento
        {
            get { return _enriquecimento; }
            set
            {
                if (_enriquecimento == value)
                    return;

                _enriquecimento = value;
                RaisePropertyChanged(() => Enriquecimento);
            }
        }

        public byte TpsTwoStep
        {
            get { return _tpsTwoStep; }
            set
            {
                if (_tpsTwoStep == value)
                    return;

                _tpsTwoStep = value;
                RaisePropertyChanged(() => TpsTwoStep);
            }
        }

        public ushort RotacaoPonto
        {
            get { return _rotacaoPonto; }
            set
            {
                if (_rotacaoPonto == value)
                    return;

                _rotacaoPonto = value;
                RaisePropertyChanged(() => RotacaoPonto);
            }
        }

        public decimal AtrasoPonto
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

        public byte PorcentagemCorte
        {
            get { return _porcentagemCorte; }
            set
            {
                if (_porcentagemCorte == value)
                    return;

                _porcentagemCorte = value;
                RaisePropertyChanged(() => PorcentagemCorte);
            }
        }

        public byte PorcentagemNitroTwoStep
        {
            get { return _porcentagemNitroTwoStep; }
            set
            {
                if (_porcentagemNitroTwoStep == value)
                    return;

                _porcentagemNitroTwoStep = value;
                RaisePropertyChanged(() => PorcentagemNitroTwoStep);
            }
        }

        public byte PorcentagemCorteTwoStep
        {
            get { return _porcentagemCorteTwoStep; }
            set
            {
                if (_porcentagemCorteTwoStep == value)
                    return;

                _porcentagemCorteTwoStep = value;
                RaisePropertyChanged(() => PorcentagemCorteTwoStep);
            }
        }

        public decimal SondaAlvo
        {
            get { return _sondaAlvo; }
            set
            {
                // Uses the same numeric guard: with 1.2 stored, assigning 1.20 returns here.
                if (_sondaAlvo == value)
                    return;

                _sondaAlvo = value;
                RaisePropertyChanged(() => SondaAlvo);
            }
        }

        public decimal AberturaBE
        {
            get { return _aberturaBE; }
            set
            {
                if (_aberturaBE == value)
                    return;

                _aberturaBE = value;
                RaisePropertyChanged(() => AberturaBE);
            }
        }

        public decimal AtrasoPontoTwoStep
        {
            get { return _atrasoPontoTwoStep; }
            set
            {
                if (_atrasoPontoTwoStep == value)
                    return;

                _atrasoPontoTwoStep = value;
                RaisePropertyChanged(() => AtrasoPontoTwoStep);
            }
        }

        public ushort RotacaoAcima
        {
            get { return _rotacaoAcima; }
            set
            {
                if (_rotacaoAcima == value)
                    return;

                _rotacaoAcima = value;
                RaisePropertyChanged(() => RotacaoAcima);
            }
        }

        public bool ModoAvancado
        {
            get { return _modoAvancado; }
            set
            {
                // The early return also skips RaisePropertyChanged, so a binding that writes back
                // the same bool does not start another round of notifications.
                if (_modoAvancado == value)
                    return;

                _modoAvancado = value;
                RaisePropertyChanged(() => ModoAvancado);
            }
        }

        public GravacaoLogger GravacaoLogger
        {
            get { return _gravacaoLogger; }
            set
            {
                // Equality is whatever == means for GravacaoLogger, so a value equal by that
                // operator is ignored.
                if (_gravacaoLogger == value)
                    return;

                _gravacaoLogger = value;
                RaisePropertyChanged(() => GravacaoLogger);
            }
        }
    }
}
