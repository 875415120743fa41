/*
 * Holds a set of settings on a serializable ModelBase: two byte counts, several decimals, a bool
 * and a list of DestracaoMarcha entries. The scalar properties use the shared setter that returns
 * on an equal value and otherwise stores it and calls the inherited RaisePropertyChanged. The list
 * is created once in the constructor and has no public setter, so callers fill it rather than
 * replace it.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ConfiguracoesSensorVelocidade : ModelBase
    {
        private byte _numeroDentesRodaLivre;
        private decimal _diametroRodaLivre;
        private byte _numeroDentesRodaTracao;
        private decimal _diametroRodaTracao;
        private decimal _relacaoDiferencial;
        private decimal _fatorRodaTracao;
        private decimal _velocidadeFatorRodaTracao;
        private bool _eixoLeituraVelocidade;

        /// <summary>
        /// Creating the list here lets callers add entries right after construction without a null
        /// check. A deserialized instance instead gets its list from the stored data.
        /// </summary>
        public ConfiguracoesSensorVelocidade()
        {
            DestracaoMarchas = new ObservableCollection<DestracaoMarcha>();
        }

        /// <summary>
        /// Tooth counts are bytes, limited to 0 to 255 with no further check. Zero is stored as
        /// given, so any later division by a count must guard against it.
        /// </summary>
        public byte NumeroDentesRodaLivre
        {
            get { return _numeroDentesRodaLivre; }
            set
            {
                if (_numeroDentesRodaLivre == value)
                    return;

                _numeroDentesRodaLivre = value;
                RaisePropertyChanged(() => NumeroDentesRodaLivre);
            }
        }

        /// <summary>
        /// Decimal equality ignores scale. Replacing 60.0 with 60.00 counts as no change, so the
        /// field keeps 60.0 and no notification is raised.
        /// </summary>
        public decimal DiametroRodaLivre
        {
            get { return _diametroRodaLivre; }
            set
            {
                if (_diametroRodaLivre == value)
                    return;

                _diametroRodaLivre = value;
                RaisePropertyChanged(() => DiametroRodaLivre);
            }
        }

        public byte NumeroDentesRodaTracao
        {
            get { return _numeroDentesRodaTracao; }
            set
            {
                if (_numeroDentesRodaTracao == value)
                    return;

                _numeroDentesRodaTracao = value;
                RaisePropertyChanged(() => NumeroDentesRodaTracao);
            }
        }

        public decimal DiametroRodaTracao
        {
            get { return _diametroRodaTracao; }
            set
            {
                if (_diametroRodaTracao == value)
                    return;

                _diametroRodaTracao = value;
                RaisePropertyChanged(() => DiametroRodaTracao);
            }
        }

        public decimal RelacaoDiferencial
        {
            get { return _relacaoDiferencial; }
            set
            {
                if (_relacaoDiferencial == value)
                    return;

                _relacaoDiferencial = value;
                RaisePropertyChanged(() => RelacaoDiferencial);
            }
        }

        /// <summary>
        /// FatorRodaTracao and VelocidadeFatorRodaTracao are set separately. Updating both gives
        /// listeners two notifications, with a mixed old-and-new state between them.
        /// </summary>
        public decimal FatorRodaTracao
        {
            get { return _fatorRodaTracao; }
            set
            {
                if (_fatorRodaTracao == value)
                    return;

                _fatorRodaTracao = value;
                RaisePropertyChanged(() => FatorRodaTracao);
            }
        }

        public decimal VelocidadeFatorRodaTracao
        {
            get { return _velocidadeFatorRodaTracao; }
            set
            {
                if (_velocidadeFatorRodaTracao == value)
                    return;

                _velocidadeFatorRodaTracao = value;
                RaisePropertyChanged(() => VelocidadeFatorRodaTracao);
            }
        }

        public bool EixoLeituraVelocidade
        {
            get { return _eixoLeituraVelocidade; }
            set
            {
                if (_eixoLeituraVelocidade == value)
                    return;

                _eixoLeituraVelocidade = value;
                RaisePropertyChanged(() => EixoLeituraVelocidade);
            }
        }

        /// <summary>
        /// The only assignment is in the constructor, so the collection instance stays fixed. Its
        /// contents change through the collection's own methods, and those changes do not go
        /// through RaisePropertyChanged.
        /// </summary>
        public ObservableCollection<DestracaoMarcha> DestracaoMarchas { get; private set; }
    }
}
