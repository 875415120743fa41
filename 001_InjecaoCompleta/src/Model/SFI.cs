/*
 * Holds one complete, serializable set of calibration data for an injection module: the module
 * version and device, a name, ignition and injection maps, per-feature settings objects, lists of
 * input and output functions, and a few bounded byte fields. Nearly every property setter follows
 * one pattern: return at once when the new value equals the stored one, otherwise store it and
 * raise a change notification through ModelBase. The constructor builds the collections and
 * attaches an observer, so changing any input function's Choice re-evaluates that input's
 * ShouldConfigConectado flag. Setting VersaoModulo re-evaluates that flag for all inputs and
 * copies the version into every frequency channel. After deserialization, missing per-cylinder
 * collections and a missing semi-sequential RPM are recreated.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using System.Runtime.Serialization;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Almeto.Mvvm;
using ValidationHelpers;
using InjecaoCompleta.Model.EBC;
using InjecaoCompleta.Model.EGS;
using ObjectExtensions;

#pragma warning disable 1591

namespace InjecaoCompleta.Model
{
    /// <summary>
    /// Formatters that honor [Serializable] rebuild the object without calling the constructor.
    /// Because of this, OnDeserialized near the end recreates some values that the constructor
    /// would normally supply.
    /// </summary>
    [Serializable]
    public class SFI : ModelBase
    {
        /// <summary>
        /// Module version as a Semver SemVersion. Changing it affects per-input behavior and is
        /// copied into each frequency channel.
        /// </summary>
        public Semver.SemVersion VersaoModulo
        {
            get { return _versaoModulo; }
            set
            {
                // SemVersion overloads ==, so assigning an equal version held in a different
                // instance still returns here and triggers no refresh.
                if (_versaoModulo == value)
                {
                    return;
                }
                _versaoModulo = value;
                // The input flags are recomputed before the channels receive the version, and both
                // happen before listeners are notified. A handler reacting to VersaoModulo
                // therefore already sees the updated ShouldConfigConectado values and channel
                // versions.
                RefreshEntradaShouldConfigConectado();
                RefreshVersao();
                RaisePropertyChanged(() => VersaoModulo);
            }
        }
        /// <summary>
        /// Never starts as null: its field initializer sets it to Injecao8BicoPC817.
        /// </summary>
        public AlmetoDevice Modulo
        {
            get { return _modulo; }
            set 
            {
                if (_modulo == value)
                {
                    return;
                }
                _modulo = value;
                // Uses the parameterless RaisePropertyChanged overload instead of the expression
                // form that most setters here use. ThreeStep, ControleRotacao and several later
                // properties do the same.
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Map name, checked against a 16-character limit on every change. A name that is too long
        /// is still stored; it is only flagged as an error.
        /// </summary>
        public string Nome
        {
            get { return _nome; }
            set 
            { 
                // The constructor assigns Nome while _nome still holds string.Empty, so passing an
                // empty name returns here without touching ErrorsContainer.
                if (_nome == value)
                {
                    return;
                }
                _nome = value;
                // The value must not be null, since Length is read here. Example: a 17-character
                // name records one High-level ValidationError for Nome, and shortening it to 16
                // characters clears that error.
                if (_nome.Length > 16)
                {
                    ErrorsContainer.SetErrors(() => Nome
                        , new List<ValidationError> { new ValidationError(ErrorLevel.High, "O nome do mapa deve ter no máximo 16 caracteres") });
                }
                else
                {
                    ErrorsContainer.ClearErrors(() => Nome);
                }
                // Notification comes after the error state is updated, so listeners that read
                // errors during this change see the current result.
                RaisePropertyChanged(() => Nome);
            }
        }
        /// <summary>
        /// The property is typed as an interface, so == compares references. Assigning a different
        /// map with identical contents still replaces the stored map and raises a notification.
        /// </summary>
        public IMapa<OperablePontoIgnicao, TPS, RPM> MapaPontoTPS
        {
            get { return _mapaPontoTPS; }
            set 
            {
                if (_mapaPontoTPS == value)
                {
                    return;
                }
                _mapaPontoTPS = value;
                RaisePropertyChanged(() => MapaPontoTPS);
            }
        }
        /// <summary>
        /// Same value type as MapaPontoTPS, with MAP instead of TPS as its second type argument.
        /// </summary>
        public IMapa<OperablePontoIgnicao, MAP, RPM> MapaPontoMAP
        {
            get { return _mapaPontoMAP; }
            set 
            {
                if (_mapaPontoMAP == value)
                {
                    return;
                }
                _mapaPontoMAP = value;
                RaisePropertyChanged(() => MapaPontoMAP);
            }
        }
        /// <summary>
        /// Shares the type IMapa&lt;OperablePontoIgnicao, MAP, RPM&gt; with MapaPontoMAP,
        /// CorrecaoPontoMAP and MapaPonto2Step, so only the property used keeps these maps apart.
        /// Assigning one instance to two of them makes edits through one visible through the other.
        /// </summary>
        public IMapa<OperablePontoIgnicao, MAP, RPM> MapaDefasagemMap
        {
            get { return _mapaDefasagemMap ; }
            set
            {
                if (_mapaDefasagemMap == value)
                {
                    return;
                }
                _mapaDefasagemMap = value;
                RaisePropertyChanged(() => MapaDefasagemMap);
            }
        }
        public IMapa<OperablePontoIgnicao, TPS, RPM> MapaDefasagemTps
        {
            get { return _mapaDefasagemTps; }
            set 
            {
                if (_mapaDefasagemTps == value)
                {
                    return;
                }
                _mapaDefasagemTps = value;
                RaisePropertyChanged(() => MapaDefasagemTps);
            }
        }
        /// <summary>
        /// The same instance is also exposed through the read-only MapaCorrecaoPontoTPS below.
        /// </summary>
        public IMapa<OperablePontoIgnicao, TPS, RPM> CorrecaoPontoTPS
        {
            get { return _correcaoPontoTPS; }
            set
            {
                if (_correcaoPontoTPS == value)
                {
                    return;
                }
                _correcaoPontoTPS = value;
                RaisePropertyChanged(() => CorrecaoPontoTPS);
            }
        }
        public IMapa<OperablePontoIgnicao, MAP, RPM> CorrecaoPontoMAP
        {
            get { return _correcaoPontoMAP; }
            set 
            {
                if (_correcaoPontoMAP == value)
                {
                    return;
                }
                _correcaoPontoMAP = value;
                RaisePropertyChanged(() => CorrecaoPontoMAP);
            }
        }
        /// <summary>
        /// Read-only alias that returns the same instance as CorrecaoPontoTPS. The CorrecaoPontoTPS
        /// setter names only CorrecaoPontoTPS when it raises its notification, not this alias.
        /// </summary>
        public IMapa<OperablePontoIgnicao, TPS, RPM> MapaCorrecaoPontoTPS
        {
            get { return CorrecaoPontoTPS; }
        }
        /// <summary>
        /// Alias of CorrecaoPontoMAP. As with MapaCorrecaoPontoTPS, notifications are raised only
        /// under the CorrecaoPontoMAP name.
        /// </summary>
        public IMapa<OperablePontoIgnicao, MAP, RPM> MapaCorrecaoPontoMap
        {
            get { return CorrecaoPontoMAP; }
        }
        /// <summary>
        /// Ignition map over the Temperatura and RPM types. MapaPontoTemperaturaAr and
        /// MapaPontoPartidaTemperatura use the identical type and are kept apart only by property.
        /// </summary>
        public IMapa<OperablePontoIgnicao, Temperatura, RPM> MapaPontoTemperaturaMotor
        {
            get { return _mapaPontoTemperaturaMotor; }
            set
            {
                if (_mapaPontoTemperaturaMotor == value)
                {
                    return;
                }
                _mapaPontoTemperaturaMotor = value;
                RaisePropertyChanged(() => MapaPontoTemperaturaMotor);
            }
        }
        public IMapa<OperablePontoIgnicao, Temperatura, RPM> MapaPontoTemperaturaAr
        {
            get { return _mapaPontoTemperaturaAr; }
            set
            {
                if (_mapaPontoTemperaturaAr == value)
                {
                    return;
                }
                _mapaPontoTemperaturaAr = value;
                RaisePropertyChanged(() => MapaPontoTemperaturaAr);
            }
        }
        /// <summary>
        /// Uses RPM for both its second and third type arguments, as do CorrecaoInjecaoRPM and
        /// MapaAnguloInjecaoRPM.
        /// </summary>
        public IMapa<OperablePontoIgnicao, RPM, RPM> MapaPontoLenta
        {
            get { return _mapaPontoLenta; }
            set 
            {
                if (_mapaPontoLenta == value)
                {
                    return;
                }
                _mapaPontoLenta = value;
                RaisePropertyChanged(() => MapaPontoLenta);
            }
        }
        /// <summary>
        /// Injection time maps are held as a list rather than as one map. The private setter means
        /// outside code adds and removes maps in the single instance that the constructor creates
        /// empty.
        /// </summary>
        public ObservableCollection<IMapa<OperableTempoInjecao, TPS, RPM>> MapaInjecaoTPSCollection
        {
            get; private set;
        }
        /// <summary>
        /// MAP counterpart of MapaInjecaoTPSCollection, also created empty by the constructor.
        /// </summary>
        public ObservableCollection<IMapa<OperableTempoInjecao, MAP, RPM>> MapaInjecaoMAPCollection
        {
            get; private set;
        }
        /// <summary>
        /// Injection corrections hold OperableCorrecao values, where the ignition maps above hold
        /// OperablePontoIgnicao.
        /// </summary>
        public IMapa<OperableCorrecao, Temperatura, RPM> MapaInjecaoTemperaturaMotor
        {
            get { return _mapaInjecaoTemperaturaMotor; }
            set 
            {
                if (_mapaInjecaoTemperaturaMotor == value)
                {
                    return;
                }
                _mapaInjecaoTemperaturaMotor = value;
                RaisePropertyChanged(() => MapaInjecaoTemperaturaMotor);
            }
        }
        public IMapa<OperableCorrecao, Temperatura, RPM> MapaInjecaoTemperaturaAr
        {
            get { return _mapaInjecaoTemperaturaAr; }
            set
            {
                if (_mapaInjecaoTemperaturaAr == value)
                {
                    return;
                }
                _mapaInjecaoTemperaturaAr = value;
                RaisePropertyChanged(() => MapaInjecaoTemperaturaAr);
            }
        }
        public IMapa<OperableCorrecao, RPM, RPM> CorrecaoInjecaoRPM
        {
            get { return _correcaoInjecaoRPM; }
            set 
            {
                if (_correcaoInjecaoRPM == value)
                {
                    return;
                }
                _correcaoInjecaoRPM = value;
                RaisePropertyChanged(() => CorrecaoInjecaoRPM);
            }
        }
        /// <summary>
        /// The only map here that holds OperableAnguloInjecao values.
        /// </summary>
        public IMapa<OperableAnguloInjecao, RPM, RPM> MapaAnguloInjecaoRPM
        {
            get { return _mapaAnguloInjecaoRPM; }
            set 
            {
                if (_mapaAnguloInjecaoRPM == value)
                {
                    return;
                }
                _mapaAnguloInjecaoRPM = value;
                RaisePropertyChanged(() => MapaAnguloInjecaoRPM);
            }
        }
        /// <summary>
        /// The only map here over the Bateria type; it holds OperableCorrecaoBateria values.
        /// </summary>
        public IMapa<OperableCorrecaoBateria, Bateria, RPM> CorrecaoInjecaoBateria
        {
            get { return _correcaoInjecaoBateria; }
            set 
            {
                if (_correcaoInjecaoBateria == value)
                {
                    return;
                }
                _correcaoInjecaoBateria = value;
                RaisePropertyChanged(() => CorrecaoInjecaoBateria);
            }
        }
        public IMapa<OperableCorrecao, TPS, RPM> CorrecaoInjecaoTPS
        {
            get { return _correcaoInjecaoTPS; }
            set
            {
                if (_correcaoInjecaoTPS == value)
                {
                    return;
                }
                _correcaoInjecaoTPS = value;
                RaisePropertyChanged(() => CorrecaoInjecaoTPS);
            }
        }
        public IMapa<OperableCorrecao, MAP, RPM> CorrecaoInjecaoMAP
        {
            get { return _correcaoInjecaoMAP; }
            set 
            {
                if (_correcaoInjecaoMAP == value)
                {
                    return;
                }
                _correcaoInjecaoMAP = value;
                RaisePropertyChanged(() => CorrecaoInjecaoMAP);
            }
        }
        /// <summary>
        /// Holds CorrecaoNitro values over CargaCorrecaoNitro, not one of the Operable value types
        /// used by the other maps.
        /// </summary>
        public IMapa<CorrecaoNitro, CargaCorrecaoNitro, RPM> CorrecaoInjecaoNitro
        {
            get { return _correcaoInjecaoNitro; }
            set
            {
                if (_correcaoInjecaoNitro == value)
                {
                    return;
                }
                _correcaoInjecaoNitro = value;
                RaisePropertyChanged(() => CorrecaoInjecaoNitro);
            }
        }
        /// <summary>
        /// Holds OperableTempoInjecao, the same value type as the maps in MapaInjecaoTPSCollection
        /// and MapaInjecaoMAPCollection.
        /// </summary>
        public IMapa<OperableTempoInjecao, Temperatura, RPM> MapaInjecaoPartidaTemperatura
        {
            get { return _mapaInjecaoPartidaTemperatura; }
            set 
            {
                if (_mapaInjecaoPartidaTemperatura == value)
                {
                    return;
                }
                _mapaInjecaoPartidaTemperatura = value;
                RaisePropertyChanged(() => MapaInjecaoPartidaTemperatura);
            }
        }
        public IMapa<OperablePontoIgnicao, Temperatura, RPM> MapaPontoPartidaTemperatura
        {
            get { return _mapaPontoPartidaTemperatura; }
            set 
            {
                if (_mapaPontoPartidaTemperatura == value)
                {
                    return;
                }
                _mapaPontoPartidaTemperatura = value;
                RaisePropertyChanged(() => MapaPontoPartidaTemperatura);
            }
        }
        /// <summary>
        /// MapaSonda is generic over the TPS or MAP type; MapaSondaMAP below is its MAP form.
        /// </summary>
        public MapaSonda<TPS> MapaSondaTPS
        {
            get { return _mapaSondaTPS; }
            set
            {
                if (_mapaSondaTPS == value)
                {
                    return;
                }
                _mapaSondaTPS = value;
                RaisePropertyChanged(() => MapaSondaTPS);
            }
        }
        public MapaSonda<MAP> MapaSondaMAP
        {
            get { return _mapaSondaMAP; }
            set
            {
                if (_mapaSondaMAP == value)
                {
                    return;
                }
                _mapaSondaMAP = value;
                RaisePropertyChanged(() => MapaSondaMAP);
            }
        }
        /// <summary>
        /// This object and most of the settings objects after it start as null, because neither the
        /// constructor nor a field initializer creates them. Code that reads them must handle an
        /// unassigned value. AjusteRapidoInjecaoTotal and AuxiliarPartida differ: their fields have
        /// initializers.
        /// </summary>
        public Eletroventilador Eletroventilador
        {
            get { return _eletroventilador; }
            set 
            {
                if (_eletroventilador == value)
                {
                    return;
                }
                _eletroventilador = value;
                RaisePropertyChanged(() => Eletroventilador);
            }
        }
        public MarchaLenta ControleMarchaLenta
        {
            get { return _controleMarchaLenta; }
            set 
            {
                if (_controleMarchaLenta == value)
                {
                    return;
                }
                _controleMarchaLenta = value;
                RaisePropertyChanged(() => ControleMarchaLenta);
            }
        }
        /// <summary>
        /// InjecaoRapida and InjecaoRapidaV2 are stored independently, and setting one does not
        /// change the other.
        /// </summary>
        public InjecaoRapida InjecaoRapida
        {
            get { return _injecaoRapida; }
            set 
            {
                if (_injecaoRapida == value) 
                {
                    return;
                }
                _injecaoRapida = value;
                RaisePropertyChanged(() => InjecaoRapida);
            }
        }
        public InjecaoRapidaV2 InjecaoRapidaV2
        {
            get { return _injecaoRapidaV2; }
            set
            {
                if (_injecaoRapidaV2 == value)
                {
                    return;
                }
                _injecaoRapidaV2 = value;
                RaisePropertyChanged(() => InjecaoRapidaV2);
            }
        }
        public DebitoCombustivel DebitoCombustivel
        {
            get { return _debitoCombustivel; }
            set 
            {
                if (_debitoCombustivel == value)
                {
                    return;
                }
                _debitoCombustivel = value;
                RaisePropertyChanged(() => DebitoCombustivel);
            }
        }
        /// <summary>
        /// OnDeserialized reads RotacaoSemiSequencial from this object, so a deserialized SFI is
        /// expected to carry a non-null ConfiguracoesInjecao.
        /// </summary>
        public ConfiguracoesInjecao ConfiguracoesInjecao
        {
            get { return _configuracoesInjecao; }
            set 
            {
                if (_configuracoesInjecao == value)
                {
                    return;
                }
                _configuracoesInjecao = value;
                RaisePropertyChanged(() => ConfiguracoesInjecao);
            }
        }
        public ConfiguracoesIgnicao ConfiguracoesIgnicao
        {
            get { return _configuracoesIgnicao; }
            set 
            {
                if (_configuracoesIgnicao == value)
                {
                    return;
                }
                _configuracoesIgnicao = value;
                RaisePropertyChanged(() => ConfiguracoesIgnicao);
            }
        }
        public CorteDesaceleracao CorteDesaceleracao
        {
            get { return _corteDesaceleracao; }
            set 
            {
                if (_corteDesaceleracao == value)
                {
                    return;
                }
                _corteDesaceleracao = value;
                RaisePropertyChanged(() => CorteDesaceleracao);
            }
        }
        public CheckControl CheckControl
        {
            get { return _checkControl; }
            set 
            {
                if (_checkControl == value)
                {
                    return;
                }
                _checkControl = value;
                RaisePropertyChanged(() => CheckControl);
            }
        }
        public ShiftLightControl ShiftLightControl
        {
            get { return _shiftLightControl; }
            set 
            {
                if (_shiftLightControl == value)
                {
                    return;
                }
                _shiftLightControl = value;
                RaisePropertyChanged(() => ShiftLightControl);
            }
        }
        public LimitadorRotacao LimitadorRotacao
        {
            get { return _limitadorRotacao; }
            set 
            {
                if (_limitadorRotacao == value)
                {
                    return;
                }
                _limitadorRotacao = value;
                RaisePropertyChanged(() => LimitadorRotacao);
            }
        }
        public ThreeStep ThreeStep
        {
            get { return _threeStep; }
            set 
            {
                if (_threeStep == value)
                {
                    return;
                }
                _threeStep = value;
                RaisePropertyChanged();
            }
        }
        public CorteArrancada CorteArrancada
        {
            get { return _corteArrancada; }
            set 
            {
                if (_corteArrancada == value)
                {
                    return;
                }
                _corteArrancada = value;
                RaisePropertyChanged(() => CorteArrancada);
            }
        }
        public ControleRotacao ControleRotacao
        {
            get { return _controleRotacao; }
            set 
            {
                if (_controleRotacao == value)
                {
                    return;
                }
                _controleRotacao = value;
                RaisePropertyChanged();
            }
        }
        public ControleVelocidade ControleVelocidade
        {
            get { return _controleVelocidade; }
            set 
            {
                if (_controleVelocidade == value)
                {
                    return;
                }
                _controleVelocidade = value;
                RaisePropertyChanged();
            }
        }
        public CorrecaoAposTwoStep CorrecaoAposTwoStep
        {
            get { return _correcaoAposTwoStep; }
            set 
            {
                if (_correcaoAposTwoStep == value)
                {
                    return;
                }
                _correcaoAposTwoStep = value;
                RaisePropertyChanged();
            }
        }
        public DataloggerConfig DataloggerConfig
        {
            get { return _dataloggerConfig; }
            set 
            {
                if (_dataloggerConfig == value)
                {
                    return;
                }
                _dataloggerConfig = value;
                RaisePropertyChanged();
            }
        }
        public CorteSegurancaAposTwoStep CorteSegurancaAposTwoStep
        {
            get { return _corteSegurancaAposTwoStep; }
            set 
            { 
                if (_corteSegurancaAposTwoStep == value)
                {
                    return;
                }
                _corteSegurancaAposTwoStep = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Ignition map of the same type as MapaPontoMAP, kept in its own field and notified with
        /// the parameterless RaisePropertyChanged.
        /// </summary>
        public IMapa<OperablePontoIgnicao, MAP, RPM> MapaPonto2Step
        {
            get { return _mapaPonto2Step; }
            set 
            {
                if (_mapaPonto2Step == value)
                {
                    return;
                }
                _mapaPonto2Step = value;
                RaisePropertyChanged();
            }
        }
        public AntiLag AntiLag
        {
            get { return _antiLag; }
            set 
            {
                if (_antiLag == value)
                {
                    return;
                }
                _antiLag = value;
                RaisePropertyChanged(() => AntiLag);
            }
        }
        public Nitro Nitro
        {
            get { return _nitro; }
            set 
            {
                if (_nitro == value)
                {
                    return;
                }
                _nitro = value;
                RaisePropertyChanged(() => Nitro);
            }
        }
        public Booster Booster
        {
            get { return _booster; }
            set 
            {
                if (_booster == value)
                {
                    return;
                }
                _booster = value;
                RaisePropertyChanged(() => Booster);
            }
        }
        public ComandoVariavel ComandoVariavel
        {
            get { return _comandoVariavel; }
            set
            {
                if (_comandoVariavel == value)
                {
                    return;
                }
                _comandoVariavel = value;
                RaisePropertyChanged(() => ComandoVariavel);
            }
        }
        public ControleTracaoPonto ControleTracaoPonto
        {
            get { return _controleTracaoPonto; }
            set 
            {
                if (_controleTracaoPonto == value)
                {
                    return;
                }
                _controleTracaoPonto = value;
                RaisePropertyChanged(() => ControleTracaoPonto);
            }
        }
        public CorteAquecimento CorteAquecimento 
        {
            get { return _corteAquecimento; }
            set
            {
                if (_corteAquecimento == value)
                {
                    return;
                }
                _corteAquecimento = value;
                RaisePropertyChanged(() => CorteAquecimento);
            }
        }
        public CorrecaoInjecaoAposPartida CorrecaoInjecaoAposPartida
        {
            get { return _correcaoInjecaoAposPartida; }
            set
            {
                if (_correcaoInjecaoAposPartida == value)
                {
                    return;
                }
                _correcaoInjecaoAposPartida = value;
                RaisePropertyChanged(() => CorrecaoInjecaoAposPartida);
            }
        }
        /// <summary>
        /// Per-cylinder quick injection adjustments, one map per entry, holding
        /// OperableCorrecaoDecimal values. The constructor creates the list, and OnDeserialized
        /// recreates it when a loaded object lacks it.
        /// </summary>
        public ObservableCollection<IMapa<OperableCorrecaoDecimal, RPM, RPM>> AjusteRapidoInjecaoCilindro
        {
            get; private set;
        }
        /// <summary>
        /// Overall quick injection adjustment. Its field starts as a new CorrecaoDecimal, so it is
        /// non-null before any assignment.
        /// </summary>
        public CorrecaoDecimal AjusteRapidoInjecaoTotal
        {
            get { return _ajusteRapidoInjecaoTotal; }
            set
            {
                if (_ajusteRapidoInjecaoTotal == value)
                {
                    return;
                }
                _ajusteRapidoInjecaoTotal = value;
                RaisePropertyChanged(() => AjusteRapidoInjecaoTotal);
            }
        }
        /// <summary>
        /// Ignition counterpart of AjusteRapidoInjecaoCilindro, created by the constructor and
        /// recreated by OnDeserialized in the same way.
        /// </summary>
        public ObservableCollection<IMapa<OperablePontoIgnicao, RPM, RPM>> AjusteRapidoIgnicaoCilindro
        {
            get;
            private set;
        }
        /// <summary>
        /// Unlike AjusteRapidoInjecaoTotal, its field has no initializer, so it stays null until
        /// assigned.
        /// </summary>
        public PontoIgnicao AjusteRapidoIgnicaoTotal
        {
            get 
            { 
                return _ajusteRapidoIgnicaoTotal; 
            }
            set 
            {
                if (_ajusteRapidoIgnicaoTotal == value)
                {
                    return;
                }
                _ajusteRapidoIgnicaoTotal = value;
                RaisePropertyChanged(() => AjusteRapidoIgnicaoTotal);
            }
        }
        /// <summary>
        /// Plain auto-property, so assigning it raises no change notification, unlike the
        /// properties around it.
        /// </summary>
        public CalibracoesBorboleta CalibracoesBorboleta { get; set; }
        public BorboletaConfiguracoesGerais BorboletaConfiguracoesGerais
        {
            get { return _borboletaConfiguracoesGerais; }
            set 
            {
                if (_borboletaConfiguracoesGerais == value)
                {
                    return;
                }
                _borboletaConfiguracoesGerais = value;
                RaisePropertyChanged(() => BorboletaConfiguracoesGerais);
            }
        }
        public BorboletaMarchaLenta BorboletaMarchaLenta
        {
            get { return _borboletaMarchaLenta; }
            set 
            {
                if (_borboletaMarchaLenta == value)
                {
                    return;
                }
                _borboletaMarchaLenta = value;
                RaisePropertyChanged(() => BorboletaMarchaLenta);
            }
        }
        /// <summary>
        /// Output functions, created empty by the constructor.
        /// </summary>
        public ObservableCollection<FuncaoSaida> FuncoesSaida { get; private set; }
        /// <summary>
        /// The constructor passes this same instance to
        /// FrequenciaCanaisCollection.CriarComMedidores and to the item observer. Replacing it
        /// would leave both attached to the old collection, and the private setter limits
        /// replacement to this class.
        /// </summary>
        public FuncaoEntradaCollection FuncoesEntrada { get; private set; }
        /// <summary>
        /// Bounded byte setting whose limits come from the constants below. Being get-only, the
        /// ByteField instance cannot be replaced after the constructor.
        /// </summary>
        public ByteField PrimeiroPulsoPartida { get; }
        /// <summary>
        /// The limits 0 and 255 span the whole byte range, so they exclude no value. The same holds
        /// for PrimeiroPulsoPartidaQuente.
        /// </summary>
        public const byte MinimoPrimeiroPulsoPartida = 0;
        public const byte MaximoPrimeiroPulsoPartida = 255;
        public const byte DefaultPrimeiroPulsoPartida = 0;
        public ByteField PrimeiroPulsoPartidaQuente { get; }
        public const byte MinimoPrimeiroPulsoPartidaQuente = 0;
        public const byte MaximoPrimeiroPulsoPartidaQuente = 255;
        public const byte DefaultPrimeiroPulsoPartidaQuente = 0;
        /// <summary>
        /// Limits are 50 to 100, with 80 as the default. This is the only ByteField here created
        /// with IsOffable set to true.
        /// </summary>
        public ByteField TpsInjecaoPartida { get; }
        public const byte MinimoTpsInjecaoPartida = 50;
        public const byte MaximoTpsInjecaoPartida = 100;
        public const byte DefaultTpsInjecaoPartida = 80;
        public ConfiguracoesSensorVelocidade ConfiguracoesSensorVelocidade
        {
            get { return _configuracoesSensorVelocidade; }
            set
            {
                if (_configuracoesSensorVelocidade == value)
                {
                    return;
                }
                _configuracoesSensorVelocidade = value;
                RaisePropertyChanged(() => ConfiguracoesSensorVelocidade);
            }
        }
        /// <summary>
        /// Created by the constructor and replaceable only inside this class, so a freshly
        /// constructed instance always has one. Egs below works the same way.
        /// </summary>
        public AjusteBooster Ebc { get; private set; }
        public AjusteStrainGage Egs { get; private set; }
        public NitroPwmConfig NitroPwmConfig
        {
            get { return _nitroPwmConfig; }
            set 
            {
                if (_nitroPwmConfig == value)
                {
                    return;
                }
                _nitroPwmConfig = value;
                RaisePropertyChanged(() => NitroPwmConfig);
            }
        }
        public ConfiguracoesCan ConfiguracoesCan
        {
            get { return _configuracoesCan; }
            set 
            {
                if (_configuracoesCan == value)
                {
                    return;
                }
                _configuracoesCan = value;
                RaisePropertyChanged(() => ConfiguracoesCan);
            }
        }
        /// <summary>
        /// Five slots that the constructor allocates but does not fill, so each entry stays null
        /// until a table is stored in it.
        /// </summary>
        public ConvertionTable[] TabelasSensoresTemperatura { get; private set; }
        /// <summary>
        /// Eight entries with SaidaInjetor values 1 through 8 in order, so the array index is one
        /// less than SaidaInjetor; for example, index 0 holds SaidaInjetor 1.
        /// </summary>
        public CorrecaoIndividualSonda[] CorrecaoIndividualSonda { get; private set; }
        public PidSonda PidSonda
        {
            get { return _pidSonda; }
            set 
            {
                if (_pidSonda == value)
                {
                    return;
                }
                _pidSonda = value;
                RaisePropertyChanged(() => PidSonda);
            }
        }
        /// <summary>
        /// Built from FuncoesEntrada by CriarComMedidores. Its channels receive CurrentVersion from
        /// RefreshVersao whenever VersaoModulo changes.
        /// </summary>
        public FrequenciaCanaisCollection FrequenciaCanais { get; private set; }
        public SFI(string nome)
        {
            // Runs the Nome setter, so a name longer than 16 characters is already flagged when
            // construction finishes.
            Nome = nome;
            MapaInjecaoTPSCollection = new ObservableCollection<IMapa<OperableTempoInjecao, TPS, RPM>>();
            MapaInjecaoMAPCollection = new ObservableCollection<IMapa<OperableTempoInjecao, MAP, RPM>>();
            AjusteRapidoInjecaoCilindro = new ObservableCollection<IMapa<OperableCorrecaoDecimal, RPM, RPM>>();
            AjusteRapidoIgnicaoCilindro = new ObservableCollection<IMapa<OperablePontoIgnicao, RPM, RPM>>();
            FuncoesSaida = new ObservableCollection<FuncaoSaida>(); 
            FuncoesEntrada = new FuncaoEntradaCollection();
            Ebc = new AjusteBooster();
            Egs = new AjusteStrainGage();
            TabelasSensoresTemperatura = new ConvertionTable[5];
            CorrecaoIndividualSonda = new[]
            {
                new CorrecaoIndividualSonda{SaidaInjetor = 1},
                new CorrecaoIndividualSonda{SaidaInjetor = 2},
                new CorrecaoIndividualSonda{SaidaInjetor = 3},
                new CorrecaoIndividualSonda{SaidaInjetor = 4},
                new CorrecaoIndividualSonda{SaidaInjetor = 5},
                new CorrecaoIndividualSonda{SaidaInjetor = 6},
                new CorrecaoIndividualSonda{SaidaInjetor = 7},
                new CorrecaoIndividualSonda{SaidaInjetor = 8},
            };
            // Must come after FuncoesEntrada is created, because that instance is passed in here.
            FrequenciaCanais = FrequenciaCanaisCollection.CriarComMedidores(FuncoesEntrada);
            TpsInjecaoPartida = new ByteField
            {
                Default = DefaultTpsInjecaoPartida,
                Minimo = MinimoTpsInjecaoPartida,
                Maximo = MaximoTpsInjecaoPartida,
                IsOffable = true
            };
            PrimeiroPulsoPartida = new ByteField
            {
                Default = DefaultPrimeiroPulsoPartida,
                Minimo = MinimoPrimeiroPulsoPartida,
                Maximo = MaximoPrimeiroPulsoPartida
            };
            PrimeiroPulsoPartidaQuente = new ByteField
            {
                Default = DefaultPrimeiroPulsoPartidaQuente,
                Minimo = MinimoPrimeiroPulsoPartidaQuente,
                Maximo = MaximoPrimeiroPulsoPartidaQuente
            };
            // The observer watches items of FuncoesEntrada. For each item it observes, the factory
            // builds a PropertyObserver whose handler runs RefreshEntradaShouldConfigConectado
            // again when that item's Choice changes. This keeps the flag current between version
            // changes: for example, switching an input to TempMotor on a pre-6.0.0-beta.28 module
            // sets its flag without touching VersaoModulo.
            _funcoesEntradaObserver = new CollectionItemObserver<FuncaoEntradaCollection, FuncaoEntrada>(FuncoesEntrada);
            _funcoesEntradaObserver.ObserverFactory = n => new PropertyObserver<FuncaoEntrada>(n)
                .RegisterHandler(m => m.Choice, RefreshEntradaShouldConfigConectado);
        }
        public AcionamentoMAP AcionamentoMAP
        {
            get { return _acionamentoMAP; }
            set 
            {
                if (_acionamentoMAP == value)
                {
                    return;
                }
                _acionamentoMAP = value;
                RaisePropertyChanged(() => AcionamentoMAP);
            }
        }

        public SaidaTemporizada SaidaTemporizada
        {
            get { return _saidaTemporizada; }
            set
            {
                if (_saidaTemporizada == value)
                {
                    return;
                }
                _saidaTemporizada = value;
                RaisePropertyChanged(() => SaidaTemporizada);
            }
        }

        public AtuadorFordV8 AtuadorFordV8
        {
            get { return _atuadorFordV8; }
            set
            {
                if (_atuadorFordV8 == value)
                {
                    return;
                }
                _atuadorFordV8 = value;
                RaisePropertyChanged(() => AtuadorFordV8);
            }
        }

        public FuncaoStartStop StartStop
        {
            get { return _startStop; }
            set 
            {
                if (_startStop == value)
                {
                    return;
                }
                _startStop = value;
                RaisePropertyChanged();
            }
        }

        public ControleAlinhamento CtrlAlinhamento
        {
            get { return _ctrlAlinhamento; }
            set
            {
                if (_ctrlAlinhamento == value)
                {
                    return;
                }
                _ctrlAlinhamento = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Its field initializer creates a new AuxiliarPartida, so unlike its neighbors it does not
        /// start as null.
        /// </summary>
        public AuxiliarPartida AuxiliarPartida
        {
            get { return _auxiliarPartida; }
            set
            {
                if (_auxiliarPartida == value)
                {
                    return;
                }
                _auxiliarPartida = value;
                RaisePropertyChanged();
            }
        }

        public PuntaTaco PuntaTaco
        {
            get { return _puntaTaco; }
            set
            {
                if (_puntaTaco == value)
                {
                    return;
                }
                _puntaTaco = value;
                RaisePropertyChanged();
            }
        }

        public SensorSonda SensorSonda
        {
            get { return _sensorSonda; }
            set 
            {
                if (_sensorSonda == value)
                {
                    return;
                }
                _sensorSonda = value;
                RaisePropertyChanged();
            }
        }

        public ControleContraPressao ControleContraPressao
        {
            get { return _controleContraPressao; }
            set 
            {
                if (_controleContraPressao == value)
                {
                    return;
                }
                _controleContraPressao = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Raw byte array with no change notification and no default, so it is null until assigned.
        /// </summary>
        public byte[] Extra { get; set; }

        /// <summary>
        /// Starting value that the Nome setter's equality check compares against during
        /// construction.
        /// </summary>
        private string _nome = string.Empty;
        private Semver.SemVersion _versaoModulo;
        /// <summary>
        /// Keeps the input-function observer referenced from the model, so it stays reachable for
        /// as long as the model is.
        /// </summary>
        private CollectionItemObserver<FuncaoEntradaCollection, FuncaoEntrada> _funcoesEntradaObserver;

        private AlmetoDevice _modulo = ALMETO.Core.AlmetoDevice.Injecao8BicoPC817;
        private IMapa<OperablePontoIgnicao, TPS, RPM> _mapaPontoTPS;
        private IMapa<OperablePontoIgnicao, MAP, RPM> _mapaPontoMAP;
        private IMapa<OperablePontoIgnicao, MAP, RPM> _mapaDefasagemMap;
        private IMapa<OperablePontoIgnicao, TPS, RPM> _mapaDefasagemTps;
        private IMapa<OperablePontoIgnicao, TPS, RPM> _correcaoPontoTPS;
        private IMapa<OperablePontoIgnicao, MAP, RPM> _correcaoPontoMAP;
        private IMapa<OperablePontoIgnicao, Temperatura, RPM> _mapaPontoTemperaturaMotor;
        private IMapa<OperablePontoIgnicao, Temperatura, RPM> _mapaPontoTemperaturaAr;
        private IMapa<OperablePontoIgnicao, RPM, RPM> _mapaPontoLenta;
        private IMapa<OperableCorrecao, Temperatura, RPM> _mapaInjecaoTemperaturaMotor;
        private IMapa<OperableCorrecao, Temperatura, RPM> _mapaInjecaoTemperaturaAr;
        private IMapa<OperableCorrecao, RPM, RPM> _correcaoInjecaoRPM;
        private IMapa<OperableAnguloInjecao, RPM, RPM> _mapaAnguloInjecaoRPM;
        private IMapa<OperableCorrecaoBateria, Bateria, RPM> _correcaoInjecaoBateria;
        private IMapa<OperableCorrecao, TPS, RPM> _correcaoInjecaoTPS;
        private IMapa<OperableCorrecao, MAP, RPM> _correcaoInjecaoMAP;
        private IMapa<CorrecaoNitro, CargaCorrecaoNitro, RPM> _correcaoInjecaoNitro;
        private IMapa<OperableTempoInjecao, Temperatura, RPM> _mapaInjecaoPartidaTemperatura;
        private IMapa<OperablePontoIgnicao, Temperatura, RPM> _mapaPontoPartidaTemperatura;
        private MapaSonda<TPS> _mapaSondaTPS;
        private MapaSonda<MAP> _mapaSondaMAP;
        private Eletroventilador _eletroventilador;
        private MarchaLenta _controleMarchaLenta;
        private InjecaoRapida _injecaoRapida;
        private InjecaoRapidaV2 _injecaoRapidaV2;
        private DebitoCombustivel _debitoCombustivel;
        private ConfiguracoesInjecao _configuracoesInjecao;
        private ConfiguracoesIgnicao _configuracoesIgnicao;
        private CorteDesaceleracao _corteDesaceleracao;
        private CheckControl _checkControl;
        private ShiftLightControl _shiftLightControl;
        private LimitadorRotacao _limitadorRotacao;
        private ThreeStep _threeStep;
        private CorteArrancada _corteArrancada;
        private ControleRotacao _controleRotacao;
        private ControleVelocidade _controleVelocidade;
        private CorrecaoAposTwoStep _correcaoAposTwoStep;
        private DataloggerConfig _dataloggerConfig;
        private CorteSegurancaAposTwoStep _corteSegurancaAposTwoStep;
        private IMapa<OperablePontoIgnicao, MAP, RPM> _mapaPonto2Step;
        private AntiLag _antiLag;
        private Nitro _nitro;
        private Booster _booster;
        private ComandoVariavel _comandoVariavel;
        private ControleTracaoPonto _controleTracaoPonto;
        private CorteAquecimento _corteAquecimento;
        private CorrecaoInjecaoAposPartida _correcaoInjecaoAposPartida;
        private PontoIgnicao _ajusteRapidoIgnicaoTotal;
        private CorrecaoDecimal _ajusteRapidoInjecaoTotal = new CorrecaoDecimal();
        private BorboletaConfiguracoesGerais _borboletaConfiguracoesGerais;
        private BorboletaMarchaLenta _borboletaMarchaLenta;
        ConfiguracoesSensorVelocidade _configuracoesSensorVelocidade;
        NitroPwmConfig _nitroPwmConfig;
        private ConfiguracoesCan _configuracoesCan;
        PidSonda _pidSonda;
        private AcionamentoMAP _acionamentoMAP;
        private SaidaTemporizada _saidaTemporizada;
        private AtuadorFordV8 _atuadorFordV8;
        private FuncaoStartStop _startStop;
        private ControleAlinhamento _ctrlAlinhamento;
        private AuxiliarPartida _auxiliarPartida = new AuxiliarPartida();
        PuntaTaco _puntaTaco;
        private SensorSonda _sensorSonda;
        private ControleContraPressao _controleContraPressao;

        /// <summary>
        /// Pushes the current VersaoModulo into every channel of FrequenciaCanais. The VersaoModulo
        /// setter calls it after the input flags have been refreshed.
        /// </summary>
        void RefreshVersao()
        {
            foreach (var canal in FrequenciaCanais)
            {
                canal.CurrentVersion = VersaoModulo;
            }
        }

        /// <summary>
        /// Runs after a formatter has filled the fields. It recreates the two per-cylinder
        /// quick-adjust collections when the loaded data had none, and supplies a new RPM for
        /// RotacaoSemiSequencial when missing. Code that runs after loading can then rely on these
        /// being non-null.
        /// </summary>
        [OnDeserialized]
        void OnDeserialized(StreamingContext context)
        {
            if (AjusteRapidoInjecaoCilindro == null)
            {
                AjusteRapidoInjecaoCilindro = new ObservableCollection<IMapa<OperableCorrecaoDecimal, RPM, RPM>>();
            }
            if (AjusteRapidoIgnicaoCilindro == null)
            {
                AjusteRapidoIgnicaoCilindro = new ObservableCollection<IMapa<OperablePontoIgnicao, RPM, RPM>>();
            }
            // Dereferences ConfiguracoesInjecao directly, so the loaded object must contain it.
            if (ConfiguracoesInjecao.RotacaoSemiSequencial == null)
                ConfiguracoesInjecao.RotacaoSemiSequencial = new RPM();
        }

        /// <summary>
        /// Re-evaluates ShouldConfigConectado for every entry in FuncoesEntrada. The VersaoModulo
        /// setter calls it.
        /// </summary>
        private void RefreshEntradaShouldConfigConectado()
        {
            foreach (var entrada in FuncoesEntrada)
            {
                RefreshEntradaShouldConfigConectado(entrada);
            }
        }

        /// <summary>
        /// Sets the flag to true only when the module version is strictly below 6.0.0-beta.28 and
        /// IsIn finds the entry's Choice among TempAr and TempMotor. The string converts to a
        /// SemVersion, so prerelease ordering applies: 5.9.0 and 6.0.0-beta.27 are below it, while
        /// 6.0.0-beta.28 and 6.0.0 are not. Example: a TempAr entry on 6.0.0-beta.27 gets true, and
        /// the same entry on 6.0.0 gets false.
        /// </summary>
        private void RefreshEntradaShouldConfigConectado(FuncaoEntrada entrada)
        {
            entrada.ShouldConfigConectado =
                VersaoModulo <
                "6.0.0-beta.28"
                && entrada.Choice.IsIn(FuncaoEntradaOption.TempAr, FuncaoEntradaOption.TempMotor);
        }
    }
}
