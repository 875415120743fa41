/*
 * Groups the AntiLag settings as a serializable ModelBase: an Ativo flag plus pressure, rotation,
 * time, ignition, injection and TPS values. Every setter follows one pattern. It compares with the
 * stored field and returns early when equal. Otherwise it stores the value and passes a lambda
 * naming the property to RaisePropertyChanged, so listeners only hear about real changes.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class AntiLag : ModelBase
    {
        private bool _ativo;
        private decimal _pressaoMinima;
        /// <summary>
        /// As a ushort, RotacaoMinima is limited to whole numbers 0–65535, unlike its decimal
        /// siblings.
        /// </summary>
        private ushort _rotacaoMinima;
        private decimal _tempoMaximoAtivacao;
        private decimal _pontoIgnicao;
        private decimal _tempoInjecao;
        private decimal _antiLagTpsAtivacao;

        public bool Ativo
        {
            get { return _ativo; }
            set
            {
                if (_ativo == value)
                    return;

                _ativo = value;
                // The property is named through a lambda rather than a string literal, so renaming
                // Ativo forces this call to follow and the notified name stays in step.
                RaisePropertyChanged(() => Ativo);
            }
        }

        public decimal PressaoMinima
        {
            get { return _pressaoMinima; }
            set
            {
                // Decimal values compare by value and ignore scale. Setting 2.50 over 2.5 returns
                // here with no notification, and the stored value keeps the 2.5 form.
                if (_pressaoMinima == value)
                    return;

                _pressaoMinima = value;
                RaisePropertyChanged(() => PressaoMinima);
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

        public decimal TempoMaximoAtivacao
        {
            get { return _tempoMaximoAtivacao; }
            set
            {
                if (_tempoMaximoAtivacao == value)
                    return;

                _tempoMaximoAtivacao = value;
                RaisePropertyChanged(() => TempoMaximoAtivacao);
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

        public decimal TempoInjecao
        {
            get { return _tempoInjecao; }
            set
            {
                if (_tempoInjecao == value)
                    return;

                _tempoInjecao = value;
                RaisePropertyChanged(() => TempoInjecao);
            }
        }

        public decimal AntiLagTpsAtivacao
        {
            get { return _antiLagTpsAtivacao; }
            set
            {
                if (_antiLagTpsAtivacao == value)
                    return;

                _antiLagTpsAtivacao = value;
                RaisePropertyChanged(() => AntiLagTpsAtivacao);
            }
        }
    }
}
