/*
 * Keeps the injection settings on a serializable ModelBase: enums, a ushort, decimals, an RPM
 * value, a SelecaoMapaField, a collection of selections and two sequence maps. The scalar and
 * single-object properties share one setter pattern that skips an equal value and otherwise stores
 * it, then calls the inherited RaisePropertyChanged. A field initializer and the constructor
 * create the RPM value, the selection list and the supplementary selection up front. Both maps
 * start null until they are assigned.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    /// <summary>
    /// Formatters that honour [Serializable] store the private fields, including the hidden backing
    /// field of SelecaoMapaInjecao, and do not run constructors on load. The initial values set in
    /// code therefore apply only to instances created with new; a loaded instance holds whatever
    /// the stream held.
    /// </summary>
    [Serializable]
    public class ConfiguracoesInjecao : ModelBase
    {
        private TipoInjecaoMotor _tipoInjecaoMotor;
        private ModoInjecao _modoInjecao;
        private ModoInjecaoA _modoInjecaoA;
        private ModoInjecaoB _modoInjecaoB;
        private TipoMapa _tipoMapaInjecao;
        private TipoMarchaLenta _tipoMarchaLenta;
        private TipoInjecaoRapida _tipoInjecaoRapida;
        private SincronismoInjecao _sincronismoInjecao;
        private SaidaBanca5 _saidaBanca5;
        private TipoCarga _cargaCorrecaoSonda;
        private ushort _rotacaoMaxima;
        /// <summary>
        /// This initializer runs before the constructor body. A new instance therefore starts with
        /// an RPM from its parameterless constructor rather than default(RPM), although the setter
        /// later accepts any value.
        /// </summary>
        private RPM _rotacaoSemiSequencial = new RPM();
        private decimal _pressaoMaximaTurbo;
        private decimal _deadTimeInjetores;
        private SelecaoMapaField _selecaoMapaSuplementar;
        private IMapa<BooleanField, Bico, Sequencia> _sequenciaInjecao;
        private IMapa<BooleanField, Bico, Sequencia> _sequenciaInjecaoSuplementar;

        /// <summary>
        /// The constructor sets up both selection members, so callers can add to SelecaoMapaInjecao
        /// and read SelecaoMapaSuplementar right after construction without a null check.
        /// </summary>
        public ConfiguracoesInjecao()
        {
            SelecaoMapaInjecao = new ObservableCollection<SelecaoMapaField>();
            // This goes through the public setter, not the field. Its equality check and
            // RaisePropertyChanged therefore already run while the object is being constructed.
            SelecaoMapaSuplementar = new SelecaoMapaField();
        }

        public TipoInjecaoMotor TipoInjecaoMotor
        {
            get { return _tipoInjecaoMotor; }
            set
            {
                if (_tipoInjecaoMotor == value)
                    return;

                _tipoInjecaoMotor = value;
                RaisePropertyChanged(() => TipoInjecaoMotor);
            }
        }

        public ModoInjecao ModoInjecao
        {
            get { return _modoInjecao; }
            set
            {
                if (_modoInjecao == value)
                    return;

                _modoInjecao = value;
                RaisePropertyChanged(() => ModoInjecao);
            }
        }

        /// <summary>
        /// ModoInjecaoA and ModoInjecaoB are stored alongside ModoInjecao with no rule tying the
        /// three together. Each setter compares and notifies only for its own field.
        /// </summary>
        public ModoInjecaoA ModoInjecaoA
        {
            get { return _modoInjecaoA; }
            set
            {
                if (_modoInjecaoA == value)
                    return;

                _modoInjecaoA = value;
                RaisePropertyChanged(() => ModoInjecaoA);
            }
        }

        public ModoInjecaoB ModoInjecaoB
        {
            get { return _modoInjecaoB; }
            set
            {
                if (_modoInjecaoB == value)
                    return;

                _modoInjecaoB = value;
                RaisePropertyChanged(() => ModoInjecaoB);
            }
        }

        public TipoMapa TipoMapaInjecao
        {
            get { return _tipoMapaInjecao; }
            set
            {
                if (_tipoMapaInjecao == value)
                    return;

                _tipoMapaInjecao = value;
                RaisePropertyChanged(() => TipoMapaInjecao);
            }
        }

        public TipoMarchaLenta TipoMarchaLenta
        {
            get { return _tipoMarchaLenta; }
            set
            {
                if (_tipoMarchaLenta == value)
                    return;

                _tipoMarchaLenta = value;
                RaisePropertyChanged(() => TipoMarchaLenta);
            }
        }

        public TipoInjecaoRapida TipoInjecaoRapida
        {
            get { return _tipoInjecaoRapida; }
            set
            {
                if (_tipoInjecaoRapida == value)
                    return;

                _tipoInjecaoRapida = value;
                RaisePropertyChanged(() => TipoInjecaoRapida);
            }
        }

        public SincronismoInjecao SincronismoInjecao
        {
            get { return _sincronismoInjecao; }
            set
            {
                if (_sincronismoInjecao == value)
                    return;

                _sincronismoInjecao = value;
                RaisePropertyChanged(() => SincronismoInjecao);
            }
        }

        public SaidaBanca5 SaidaBanca5
        {
            get { return _saidaBanca5; }
            set
            {
                if (_saidaBanca5 == value)
                    return;

                _saidaBanca5 = value;
                RaisePropertyChanged(() => SaidaBanca5);
            }
        }

        public TipoCarga CargaCorrecaoSonda
        {
            get { return _cargaCorrecaoSonda; }
            set
            {
                if (_cargaCorrecaoSonda == value)
                    return;

                _cargaCorrecaoSonda = value;
                RaisePropertyChanged(() => CargaCorrecaoSonda);
            }
        }

        /// <summary>
        /// The ushort type limits RotacaoMaxima to 0 to 65535. Zero is stored like any other value,
        /// and no relation to RotacaoSemiSequencial is checked.
        /// </summary>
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

        public RPM RotacaoSemiSequencial
        {
            get { return _rotacaoSemiSequencial; }
            set
            {
                if (_rotacaoSemiSequencial == value)
                    return;

                _rotacaoSemiSequencial = value;
                RaisePropertyChanged(() => RotacaoSemiSequencial);
            }
        }

        public decimal PressaoMaximaTurbo
        {
            get { return _pressaoMaximaTurbo; }
            set
            {
                if (_pressaoMaximaTurbo == value)
                    return;

                _pressaoMaximaTurbo = value;
                RaisePropertyChanged(() => PressaoMaximaTurbo);
            }
        }

        /// <summary>
        /// Decimal comparison ignores trailing zeros. With 1.2 stored, assigning 1.20 counts as no
        /// change, so the field keeps 1.2 and nothing is raised.
        /// </summary>
        public decimal DeadTimeInjetores
        {
            get { return _deadTimeInjetores; }
            set
            {
                if (_deadTimeInjetores == value)
                    return;

                _deadTimeInjetores = value;
                RaisePropertyChanged(() => DeadTimeInjetores);
            }
        }

        /// <summary>
        /// The private setter is used only by the constructor, so callers keep the same list
        /// instance. Adds and removes are reported through the ObservableCollection's own
        /// collection-change events, not through RaisePropertyChanged.
        /// </summary>
        public ObservableCollection<SelecaoMapaField> SelecaoMapaInjecao { get; private set; }

        public SelecaoMapaField SelecaoMapaSuplementar
        {
            get { return _selecaoMapaSuplementar; }
            set
            {
                if (_selecaoMapaSuplementar == value)
                    return;

                _selecaoMapaSuplementar = value;
                RaisePropertyChanged(() => SelecaoMapaSuplementar);
            }
        }

        /// <summary>
        /// Both sequence maps are interface-typed, so the equality check compares references.
        /// Replacing a map with an equal-content copy notifies, but edits inside the current map do
        /// not.
        /// </summary>
        public IMapa<BooleanField, Bico, Sequencia> SequenciaInjecao
        {
            get { return _sequenciaInjecao; }
            set
            {
                if (_sequenciaInjecao == value)
                    return;

                _sequenciaInjecao = value;
                RaisePropertyChanged(() => SequenciaInjecao);
            }
        }

        /// <summary>
        /// The supplementary map is independent of SequenciaInjecao. Nothing here keeps their sizes
        /// or entries aligned, and assigning one never notifies for the other.
        /// </summary>
        public IMapa<BooleanField, Bico, Sequencia> SequenciaInjecaoSuplementar
        {
            get { return _sequenciaInjecaoSuplementar; }
            set
            {
                if (_sequenciaInjecaoSuplementar == value)
                    return;

                _sequenciaInjecaoSuplementar = value;
                RaisePropertyChanged(() => SequenciaInjecaoSuplementar);
            }
        }
    }
}
