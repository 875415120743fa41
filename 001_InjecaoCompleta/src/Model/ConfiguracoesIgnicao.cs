/*
 * Keeps the ignition settings in one serializable ModelBase object: enums, bytes, bools, decimals
 * and one IMapa of sequence entries. Every property uses the same pattern. The getter returns the
 * private field. The setter returns early if the value equals the stored one; otherwise it writes
 * the field and then calls the inherited RaisePropertyChanged. No setter checks a range or a
 * relation between properties, so readers get exactly what was last assigned.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    /// <summary>
    /// [Serializable] lets runtime formatters store this type by its private fields, not its
    /// properties. Renaming or retyping a field below therefore changes the stored form. Every
    /// field's runtime type, including whatever object fills the map, must also be serializable, or
    /// serializing a graph that contains it fails.
    /// </summary>
    [Serializable]
    public class ConfiguracoesIgnicao : ModelBase
    {
        private TipoIgnicao _tipoIgnicao;
        private SinalIgnicao _sinalIgnicao;
        private ModoIgnicao _modoIgnicao;
        private TipoMapa _tipoMapaIgnicao;
        private TipoMotor _tipoMotor;
        private TipoSaidaIgnicao _tipoSaidaIgnicao;
        private byte _numeroCilindros;
        private byte _numeroDentesFonica;
        private byte _numeroFalhasFonica;
        private SensorRodaFonica _sensorRodaFonica;
        private byte _sensibilidadeSensorRotacao;
        private bool _bordaSensorRotacao;
        private FaseComando _faseComando;
        private bool _bordaFaseComando;
        private SincronismoFase _sincronismoFase;
        private byte _alinhamentoRoda;
        private decimal _alinhamentoPrimeiroDente;
        private decimal _ajusteDistribuidor;
        private decimal _janelaDistribuidor;
        private decimal _dwellInicial;
        private decimal _dwellFinal;
        private decimal _tensaoRefRpm;
        private decimal _tensaoRefRpmAlta;
        private decimal _tensaoRefFase;
        private byte _denteInicial;
        private byte _denteFinal;
        private byte _denteInicialFase2;
        private byte _denteFinalFase2;
        private byte _filtroRpmBaixo;
        private byte _filtroRpmAlto;
        private bool _multiplosDentes;
        /// <summary>
        /// This is the only reference-typed field and it has no initializer. It is null on a new
        /// instance until SequenciaIgnicao is assigned, so readers must handle a missing map.
        /// </summary>
        private IMapa<BooleanField, Bobina, Sequencia> _sequenciaIgnicao;

        /// <summary>
        /// Enum setters compare underlying values. Any value cast into the enum, including one with
        /// no named member, is stored and reported like a named one.
        /// </summary>
        public TipoIgnicao TipoIgnicao
        {
            get { return _tipoIgnicao; }
            set
            {
                // The early return keeps a same-value write, such as a binding writing back what
                // it just read, from raising a notification.
                if (_tipoIgnicao == value)
                    return;

                _tipoIgnicao = value;
                // The field is written before the notification, so any handler that reads
                // TipoIgnicao during the notification already sees the new value.
                RaisePropertyChanged(() => TipoIgnicao);
            }
        }

        public SinalIgnicao SinalIgnicao
        {
            get { return _sinalIgnicao; }
            set
            {
                if (_sinalIgnicao == value)
                    return;

                _sinalIgnicao = value;
                RaisePropertyChanged(() => SinalIgnicao);
            }
        }

        public ModoIgnicao ModoIgnicao
        {
            get { return _modoIgnicao; }
            set
            {
                if (_modoIgnicao == value)
                    return;

                _modoIgnicao = value;
                RaisePropertyChanged(() => ModoIgnicao);
            }
        }

        public TipoMapa TipoMapaIgnicao
        {
            get { return _tipoMapaIgnicao; }
            set
            {
                if (_tipoMapaIgnicao == value)
                    return;

                _tipoMapaIgnicao = value;
                RaisePropertyChanged(() => TipoMapaIgnicao);
            }
        }

        public TipoMotor TipoMotor
        {
            get { return _tipoMotor; }
            set
            {
                if (_tipoMotor == value)
                    return;

                _tipoMotor = value;
                RaisePropertyChanged(() => TipoMotor);
            }
        }

        public TipoSaidaIgnicao TipoSaidaIgnicao
        {
            get { return _tipoSaidaIgnicao; }
            set
            {
                if (_tipoSaidaIgnicao == value)
                    return;

                _tipoSaidaIgnicao = value;
                RaisePropertyChanged(() => TipoSaidaIgnicao);
            }
        }

        /// <summary>
        /// The byte type is the only bound, 0 to 255. Zero is stored without complaint, so code
        /// that divides by the cylinder count has to guard against it itself.
        /// </summary>
        public byte NumeroCilindros
        {
            get { return _numeroCilindros; }
            set
            {
                if (_numeroCilindros == value)
                    return;

                _numeroCilindros = value;
                RaisePropertyChanged(() => NumeroCilindros);
            }
        }

        /// <summary>
        /// NumeroDentesFonica and NumeroFalhasFonica are set independently, and nothing here keeps
        /// the second below the first. For example, 60 and 2 are accepted, and so are 2 and 60.
        /// </summary>
        public byte NumeroDentesFonica
        {
            get { return _numeroDentesFonica; }
            set
            {
                if (_numeroDentesFonica == value)
                    return;

                _numeroDentesFonica = value;
                RaisePropertyChanged(() => NumeroDentesFonica);
            }
        }

        public byte NumeroFalhasFonica
        {
            get { return _numeroFalhasFonica; }
            set
            {
                if (_numeroFalhasFonica == value)
                    return;

                _numeroFalhasFonica = value;
                RaisePropertyChanged(() => NumeroFalhasFonica);
            }
        }

        public SensorRodaFonica SensorRodaFonica
        {
            get { return _sensorRodaFonica; }
            set
            {
                if (_sensorRodaFonica == value)
                    return;

                _sensorRodaFonica = value;
                RaisePropertyChanged(() => SensorRodaFonica);
            }
        }

        public byte SensibilidadeSensorRotacao
        {
            get { return _sensibilidadeSensorRotacao; }
            set
            {
                if (_sensibilidadeSensorRotacao == value)
                    return;

                _sensibilidadeSensorRotacao = value;
                RaisePropertyChanged(() => SensibilidadeSensorRotacao);
            }
        }

        /// <summary>
        /// A bool setting notifies only when it flips. Setting true twice in a row raises one
        /// notification, not two.
        /// </summary>
        public bool BordaSensorRotacao
        {
            get { return _bordaSensorRotacao; }
            set
            {
                if (_bordaSensorRotacao == value)
                    return;

                _bordaSensorRotacao = value;
                RaisePropertyChanged(() => BordaSensorRotacao);
            }
        }

        /// <summary>
        /// FaseComando and BordaFaseComando are separate properties. Changing both raises two
        /// notifications, in the order the caller assigns them.
        /// </summary>
        public FaseComando FaseComando
        {
            get { return _faseComando; }
            set
            {
                if (_faseComando == value)
                    return;

                _faseComando = value;
                RaisePropertyChanged(() => FaseComando);
            }
        }

        public bool BordaFaseComando
        {
            get { return _bordaFaseComando; }
            set
            {
                if (_bordaFaseComando == value)
                    return;

                _bordaFaseComando = value;
                RaisePropertyChanged(() => BordaFaseComando);
            }
        }

        public SincronismoFase SincronismoFase
        {
            get { return _sincronismoFase; }
            set
            {
                if (_sincronismoFase == value)
                    return;

                _sincronismoFase = value;
                RaisePropertyChanged(() => SincronismoFase);
            }
        }

        public byte AlinhamentoRoda
        {
            get { return _alinhamentoRoda; }
            set
            {
                if (_alinhamentoRoda == value)
                    return;

                _alinhamentoRoda = value;
                RaisePropertyChanged(() => AlinhamentoRoda);
            }
        }

        /// <summary>
        /// Decimal equality ignores scale. With 10.5 stored, assigning 10.50 returns early, so the
        /// field keeps 10.5 and no notification is raised.
        /// </summary>
        public decimal AlinhamentoPrimeiroDente
        {
            get { return _alinhamentoPrimeiroDente; }
            set
            {
                if (_alinhamentoPrimeiroDente == value)
                    return;

                _alinhamentoPrimeiroDente = value;
                RaisePropertyChanged(() => AlinhamentoPrimeiroDente);
            }
        }

        public decimal AjusteDistribuidor
        {
            get { return _ajusteDistribuidor; }
            set
            {
                if (_ajusteDistribuidor == value)
                    return;

                _ajusteDistribuidor = value;
                RaisePropertyChanged(() => AjusteDistribuidor);
            }
        }

        public decimal JanelaDistribuidor
        {
            get { return _janelaDistribuidor; }
            set
            {
                if (_janelaDistribuidor == value)
                    return;

                _janelaDistribuidor = value;
                RaisePropertyChanged(() => JanelaDistribuidor);
            }
        }

        /// <summary>
        /// DwellInicial and DwellFinal are separate properties. Updating both raises two
        /// notifications, and between them a listener sees the new DwellInicial paired with the old
        /// DwellFinal.
        /// </summary>
        public decimal DwellInicial
        {
            get { return _dwellInicial; }
            set
            {
                if (_dwellInicial == value)
                    return;

                _dwellInicial = value;
                RaisePropertyChanged(() => DwellInicial);
            }
        }

        public decimal DwellFinal
        {
            get { return _dwellFinal; }
            set
            {
                if (_dwellFinal == value)
                    return;

                _dwellFinal = value;
                RaisePropertyChanged(() => DwellFinal);
            }
        }

        /// <summary>
        /// TensaoRefRpmAlta is not required to exceed TensaoRefRpm. Each of these setters checks
        /// only its own field.
        /// </summary>
        public decimal TensaoRefRpm
        {
            get { return _tensaoRefRpm; }
            set
            {
                if (_tensaoRefRpm == value)
                    return;

                _tensaoRefRpm = value;
                RaisePropertyChanged(() => TensaoRefRpm);
            }
        }

        public decimal TensaoRefRpmAlta
        {
            get { return _tensaoRefRpmAlta; }
            set
            {
                if (_tensaoRefRpmAlta == value)
                    return;

                _tensaoRefRpmAlta = value;
                RaisePropertyChanged(() => TensaoRefRpmAlta);
            }
        }

        public decimal TensaoRefFase
        {
            get { return _tensaoRefFase; }
            set
            {
                if (_tensaoRefFase == value)
                    return;

                _tensaoRefFase = value;
                RaisePropertyChanged(() => TensaoRefFase);
            }
        }

        /// <summary>
        /// DenteInicial and DenteFinal are free bytes. Nothing checks them against each other or
        /// against NumeroDentesFonica, so 50 and 10 with a 36-tooth count are stored exactly as
        /// given.
        /// </summary>
        public byte DenteInicial
        {
            get { return _denteInicial; }
            set
            {
                if (_denteInicial == value)
                    return;

                _denteInicial = value;
                RaisePropertyChanged(() => DenteInicial);
            }
        }

        public byte DenteFinal
        {
            get { return _denteFinal; }
            set
            {
                if (_denteFinal == value)
                    return;

                _denteFinal = value;
                RaisePropertyChanged(() => DenteFinal);
            }
        }

        /// <summary>
        /// The Fase2 pair has its own fields. Editing it never touches DenteInicial or DenteFinal
        /// and never notifies for them, and the reverse also holds.
        /// </summary>
        public byte DenteInicialFase2
        {
            get { return _denteInicialFase2; }
            set
            {
                if (_denteInicialFase2 == value)
                    return;

                _denteInicialFase2 = value;
                RaisePropertyChanged(() => DenteInicialFase2);
            }
        }

        public byte DenteFinalFase2
        {
            get { return _denteFinalFase2; }
            set
            {
                if (_denteFinalFase2 == value)
                    return;

                _denteFinalFase2 = value;
                RaisePropertyChanged(() => DenteFinalFase2);
            }
        }

        /// <summary>
        /// FiltroRpmBaixo is not required to be below FiltroRpmAlto. Each setter compares only its
        /// own field, so any pair of bytes is accepted.
        /// </summary>
        public byte FiltroRpmBaixo
        {
            get { return _filtroRpmBaixo; }
            set
            {
                if (_filtroRpmBaixo == value)
                    return;

                _filtroRpmBaixo = value;
                RaisePropertyChanged(() => FiltroRpmBaixo);
            }
        }

        public byte FiltroRpmAlto
        {
            get { return _filtroRpmAlto; }
            set
            {
                if (_filtroRpmAlto == value)
                    return;

                _filtroRpmAlto = value;
                RaisePropertyChanged(() => FiltroRpmAlto);
            }
        }

        /// <summary>
        /// MultiplosDentes is stored without reference to the tooth settings above. Setting it does
        /// not adjust or re-notify any of them.
        /// </summary>
        public bool MultiplosDentes
        {
            get { return _multiplosDentes; }
            set
            {
                if (_multiplosDentes == value)
                    return;

                _multiplosDentes = value;
                RaisePropertyChanged(() => MultiplosDentes);
            }
        }

        /// <summary>
        /// The property is typed as an interface, so the equality check compares references.
        /// Assigning a new map with the same contents still notifies. Editing entries inside the
        /// current map raises nothing from this setter. Null is accepted and then reported like any
        /// other change.
        /// </summary>
        public IMapa<BooleanField, Bobina, Sequencia> SequenciaIgnicao
        {
            get { return _sequenciaIgnicao; }
            set
            {
                if (_sequenciaIgnicao == value)
                    return;

                _sequenciaIgnicao = value;
                RaisePropertyChanged(() => SequenciaIgnicao);
            }
        }
    }
}
