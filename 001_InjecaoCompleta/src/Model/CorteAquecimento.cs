/*
 * Holds twelve independent settings, each stored in a private field behind a setter that returns
 * early on an equal value and otherwise stores the value and raises a property-change notification
 * naming the property. No setter validates a value or relates one field to another, so the only
 * range limits come from the field types. SondaAlvo is the only field that takes its initial value
 * from a shared static default.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CorteAquecimento : ModelBase
    {
        /// <summary>
        /// This is the shared initial value for _sondaAlvo in every new instance; because it is
        /// static readonly, it is fixed once the type initializes.
        /// </summary>
        public static readonly decimal DefaultSondaAlvo = 0m;

        private ushort _rotacaoCorte;
        /// <summary>
        /// The decimal fields compare numerically in their setters: with 10 stored, assigning 10.0
        /// returns early and the stored scale stays as it was.
        /// </summary>
        private decimal _pontoIgnicao;
        private ushort _ativacaoCorrecoes;
        /// <summary>
        /// This is an sbyte, so Enriquecimento spans -128 to 127; it is the only signed integer
        /// field here.
        /// </summary>
        private sbyte _enriquecimento;
        /// <summary>
        /// This is a byte, ranging from 0 to 255, as are PorcentagemCorte and
        /// BurnOutPorcentagemCorte.
        /// </summary>
        private byte _tPS;
        private ushort _rotacaoPonto;
        private decimal _atrasoPonto;
        private byte _porcentagemCorte;
        /// <summary>
        /// The ushort fields, such as LimitadorRotacao, range from 0 to 65535.
        /// </summary>
        private ushort _limitadorRotacao;
        private decimal _twoStepTempo;
        /// <summary>
        /// Initialized from DefaultSondaAlvo, so changing that constant changes the starting value
        /// of new instances.
        /// </summary>
        private decimal _sondaAlvo = DefaultSondaAlvo;
        private byte _burnOutPorcentagemCorte;

        public ushort RotacaoCorte
        {
            get { return _rotacaoCorte; }
            set
            {
                if (_rotacaoCorte == value)
                    return;

                _rotacaoCorte = value;
                // The lambda names the property as an expression, so the compiler keeps the
                // notified name in step with the property through a rename.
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

        public byte TPS
        {
            get { return _tPS; }
            set
            {
                if (_tPS == value)
                    return;

                _tPS = value;
                RaisePropertyChanged(() => TPS);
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

        public ushort LimitadorRotacao
        {
            get { return _limitadorRotacao; }
            set
            {
                if (_limitadorRotacao == value)
                    return;

                _limitadorRotacao = value;
                RaisePropertyChanged(() => LimitadorRotacao);
            }
        }

        public decimal TwoStepTempo
        {
            get { return _twoStepTempo; }
            set
            {
                if (_twoStepTempo == value)
                    return;

                _twoStepTempo = value;
                RaisePropertyChanged(() => TwoStepTempo);
            }
        }

        public decimal SondaAlvo
        {
            get { return _sondaAlvo; }
            set
            {
                // Uses the same numeric equality guard as the other decimals.
                if (_sondaAlvo == value)
                    return;

                _sondaAlvo = value;
                RaisePropertyChanged(() => SondaAlvo);
            }
        }

        public byte BurnOutPorcentagemCorte
        {
            get { return _burnOutPorcentagemCorte; }
            set
            {
                if (_burnOutPorcentagemCorte == value)
                    return;

                _burnOutPorcentagemCorte = value;
                RaisePropertyChanged(() => BurnOutPorcentagemCorte);
            }
        }
    }
}
