/*
 * Holds four scalar settings and an Estagios collection of EstagioControleTracaoPonto items that
 * the constructor creates empty. Each setter raises a property-change notification only when its
 * value actually changes.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ControleTracaoPonto : ModelBase
    {
        private ModoControleTracaoPonto _modo;
        private ushort _rotacao;
        /// <summary>
        /// Decimal equality is numeric, so with 1.5 stored, assigning 1.50 returns early, raises
        /// nothing and keeps the stored 1.5.
        /// </summary>
        private decimal _tempoTroca;
        /// <summary>
        /// This is a signed byte, so CorrecaoInjecao accepts -128 to 127, unlike the unsigned
        /// fields.
        /// </summary>
        private sbyte _correcaoInjecao;

        public ControleTracaoPonto()
        {
            Estagios = new ObservableCollection<EstagioControleTracaoPonto>();
        }

        public ModoControleTracaoPonto Modo
        {
            get { return _modo; }
            set
            {
                if (_modo == value)
                    return;

                _modo = value;
                RaisePropertyChanged(() => Modo);
            }
        }

        public ushort Rotacao
        {
            get { return _rotacao; }
            set
            {
                if (_rotacao == value)
                    return;

                _rotacao = value;
                RaisePropertyChanged(() => Rotacao);
            }
        }

        public decimal TempoTroca
        {
            get { return _tempoTroca; }
            set
            {
                if (_tempoTroca == value)
                    return;

                _tempoTroca = value;
                RaisePropertyChanged(() => TempoTroca);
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

        /// <summary>
        /// The same instance lasts for the object's lifetime; callers change its contents rather
        /// than replace it.
        /// </summary>
        public ObservableCollection<EstagioControleTracaoPonto> Estagios { get; private set; }
    }
}
