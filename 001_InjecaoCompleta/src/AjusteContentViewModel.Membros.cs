/*
 * Declares the bindable members of this view model, which fall into four groups: change-notifying
 * state, navigation entries, commands and interaction requests. The state properties compare the
 * new value with the stored one and raise PropertyChanged only when it differs, so repeated
 * assignments of the same value stay silent. Every other member is an auto-property with a private
 * setter, so only the class itself can assign it. None of them raises change notification, so each
 * must be assigned before the view first reads it. A later reassignment would not reach existing
 * bindings.
 */
using ALMETO.Core;
using Almeto.Collections;
using Almeto.Mvvm;
using InjecaoCompleta.Alertas;
using InjecaoCompleta.Arrancada;
using InjecaoCompleta.AtuadorFord;
using InjecaoCompleta.AuxPartida;
using InjecaoCompleta.CalAtuadores;
using InjecaoCompleta.CalibracaoTps;
using InjecaoCompleta.ComandoVar;
using InjecaoCompleta.ConfigCan;
using InjecaoCompleta.ConfigEscalas;
using InjecaoCompleta.ConfigIgnicao;
using InjecaoCompleta.ConfigInjecao;
using InjecaoCompleta.ConfigSensorVelocidade;
using InjecaoCompleta.ControleAntiLag;
using InjecaoCompleta.ControleBooster;
using InjecaoCompleta.ControleEletroventilador;
using InjecaoCompleta.ControleNitro;
using InjecaoCompleta.ControleTracao;
using InjecaoCompleta.CorrecaoDec;
using InjecaoCompleta.CorrecaoInjPartida;
using InjecaoCompleta.CorteAquec;
using InjecaoCompleta.CorteDesc;
using InjecaoCompleta.DatConfigs;
using InjecaoCompleta.DebCombustivel;
using InjecaoCompleta.EBC;
using InjecaoCompleta.EGS;
using InjecaoCompleta.FnStartStop;
using InjecaoCompleta.FuncoesEntradasSaidas;
using InjecaoCompleta.InjRapida;
using InjecaoCompleta.LimRotacao;
using InjecaoCompleta.Mapa;
using InjecaoCompleta.Model;
using InjecaoCompleta.NavBarGrp;
using InjecaoCompleta.SaidaTemp;
using InjecaoCompleta.ShiftLight;
using InjecaoCompleta.Wizards.NewMap;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel
    {
        #region Estado

        /// <summary>
        /// Auto-property with no change notification: if the class replaces the collection instance
        /// after the view has bound, the view keeps showing the old one. Changes made inside the
        /// same collection are a separate matter and depend on TimedObservableCollection itself.
        /// </summary>
        public TimedObservableCollection<ActionHistoryItem> ActionHistory { get; private set; }

        /// <summary>
        /// The setter is public, so the view can write this through a binding as well as code in
        /// the class.
        /// </summary>
        public NavBarItemViewModel CurrentItem
        {
            get { return _currentItem; }
            set
            {
                // For this reference-typed property the check uses ==. Reassigning the entry that
                // is already current returns early, so listeners see no PropertyChanged event.
                if (_currentItem == value)
                {
                    return;
                }
                _currentItem = value;
                RaisePropertyChanged(() => CurrentItem);
            }
        }

        /// <summary>
        /// The setter is private, so bindings and outside callers can only read the current SFI
        /// object; only code in this class replaces it.
        /// </summary>
        public SFI MapaSFI
        {
            get { return _sfi; }
            private set
            {
                if (_sfi == value)
                {
                    return;
                }
                _sfi = value;
                RaisePropertyChanged(() => MapaSFI);
            }
        }

        /// <summary>
        /// String == compares contents, not instances. Setting a different string object with the
        /// same characters, such as "a.sfi" over "a.sfi", therefore raises no notification.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                if (_filePath == value)
                {
                    return;
                }
                _filePath = value;
                RaisePropertyChanged(() => FilePath);
            }
        }

        /// <summary>
        /// Nullable int comparison treats null as a distinct value. Going from null to 0 compares
        /// null == 0, which is false, so the value is stored and PropertyChanged fires. Setting
        /// null again while it is already null returns early.
        /// </summary>
        public int? MapaLido
        {
            get { return _mapaLido; }
            set
            {
                if (_mapaLido == value)
                {
                    return;
                }
                _mapaLido = value;
                RaisePropertyChanged(() => MapaLido);
            }
        }

        /// <summary>
        /// A plain flag with a public setter; only a change between true and false raises
        /// PropertyChanged.
        /// </summary>
        public bool VerifyForErrors
        {
            get { return _verifyForErrors; }
            set
            {
                if (_verifyForErrors == value)
                {
                    return;
                }
                _verifyForErrors = value;
                RaisePropertyChanged(() => VerifyForErrors);
            }
        }

        /// <summary>
        /// The setter is private, so the view can display this flag but cannot toggle it directly;
        /// only code inside this class changes it.
        /// </summary>
        public bool IsTempoRealAtivo
        {
            get { return _isTempoRealAtivo; }
            private set
            {
                if (_isTempoRealAtivo == value)
                {
                    return;
                }
                _isTempoRealAtivo = value;
                RaisePropertyChanged(() => IsTempoRealAtivo);
            }
        }

        #endregion

        #region Navegação

        /// <summary>
        /// Assigned only from within the class; like the entries below it, it raises no change
        /// notification when replaced.
        /// </summary>
        public NavBarViewModel NavBar { get; private set; }

        #region Mapas de injeção

        /// <summary>
        /// The private setter protects only the array reference. Any holder of the array can still
        /// overwrite its elements, and such element writes raise no notification.
        /// </summary>
        public NavBarItemViewModel<MapaCompletoMAPWithGraphViewModel>[] MapasInjecaoMAP { get; private set; }

        public NavBarItemViewModel<MapaCompletoTPSWithGraphViewModel>[] MapasInjecaoTPS { get; private set; }

        public NavBarItemViewModel<MapaCorrecaoTPSViewModel> CorrecaoInjecaoTPS { get; private set; }

        public NavBarItemViewModel<MapaCorrecaoMAPViewModel> CorrecaoInjecaoMAP { get; private set; }

        public NavBarItemViewModel<MapaCorrecaoRPMViewModel> CorrecaoInjecaoRPM { get; private set; }

        public NavBarItemViewModel<CorrecaoDecimalViewModel> AjusteRapidoInjecaoTotal { get; private set; }

        public NavBarItemViewModel<MapaSondaMAPViewModel> MapaSondaMAP { get; private set; }

        /// <summary>
        /// Shares its type argument with ConfigAvancadaSondaTps, so the type alone does not tell
        /// the two entries apart; code has to pick the property by name.
        /// </summary>
        public NavBarItemViewModel<SondaConfigAvancada.SondaConfigAvancadaViewModel> ConfigAvancadaSondaMap { get; private set; }

        public NavBarItemViewModel<MapaSondaTPSViewModel> MapaSondaTPS { get; private set; }

        public NavBarItemViewModel<SondaConfigAvancada.SondaConfigAvancadaViewModel> ConfigAvancadaSondaTps { get; private set; }

        public NavBarItemViewModel<InjecaoRapidaViewModel> InjecaoRapida { get; private set; }

        public NavBarItemViewModel<InjecaoRapidaV2ViewModel> InjecaoRapidaV2 { get; private set; }

        public NavBarItemViewModel<DebitoCombustivelViewModel> DebitoCombustivel { get; private set; }

        /// <summary>
        /// MapaInjecaoTemperaturaMotor and MapaInjecaoTemperaturaAr use the same type argument, so
        /// they are distinguished only by which property holds them.
        /// </summary>
        public NavBarItemViewModel<MapaCorrecaoTemperaturaViewModel> MapaInjecaoTemperaturaMotor { get; private set; }

        public NavBarItemViewModel<MapaCorrecaoTemperaturaViewModel> MapaInjecaoTemperaturaAr { get; private set; }

        public NavBarItemViewModel<MapaCorrecaoBateriaViewModel> CorrecaoInjecaoBateria { get; private set; }

        public NavBarItemViewModel<MapaInjecaoPartidaTemperaturaViewModel> MapaInjecaoPartidaTemperatura { get; private set; }

        public NavBarItemViewModel<CorrecaoInjecaoAposPartidaViewModel> CorrecaoInjecaoAposPartida { get; private set; }

        public NavBarItemViewModel<MapaAnguloInjecaoRPMViewModel> MapaAnguloInjecaoRPM { get; private set; }

        public NavBarItemViewModel<MapaAjusteRapidoInjecaoCollectionViewModel> AjusteRapidoInjecaoCilindro { get; private set; }

        #endregion

        #region Mapas de ignição

        /// <summary>
        /// The same type argument is used by MapaDefasagemMAP and MapaPonto2Step, so three separate
        /// entries share MapaCompletoPontoMAPViewModel.
        /// </summary>
        public NavBarItemViewModel<MapaCompletoPontoMAPViewModel> MapaPontoMAP { get; private set; }

        /// <summary>
        /// MapaDefasagemTPS uses this same MapaCompletoPontoTPSViewModel type argument.
        /// </summary>
        public NavBarItemViewModel<MapaCompletoPontoTPSViewModel> MapaPontoTPS { get; private set; }

        /// <summary>
        /// MapaSimplificadoPontoMAP and MapaSimplificadoPontoTPS share
        /// MapaSimplificadoPontoViewModel as their type argument.
        /// </summary>
        public NavBarItemViewModel<MapaSimplificadoPontoViewModel> MapaSimplificadoPontoMAP { get; private set; }

        public NavBarItemViewModel<MapaSimplificadoPontoViewModel> MapaSimplificadoPontoTPS { get; private set; }

        /// <summary>
        /// Unlike its neighbours, this entry's type argument is PontoIgnicao, a type not named as a
        /// view model.
        /// </summary>
        public NavBarItemViewModel<PontoIgnicao> AjusteRapidoIgnicaoTotal { get; private set; }

        public NavBarItemViewModel<MapaIgnicaoTPSViewModel> CorrecaoPontoTPS { get; private set; }

        public NavBarItemViewModel<MapaIgnicaoMAPViewModel> CorrecaoPontoMAP { get; private set; }

        /// <summary>
        /// Three entries use MapaIgnicaoTemperaturaViewModel: this one, MapaPontoTemperaturaAr and
        /// MapaPontoPartidaTemperatura.
        /// </summary>
        public NavBarItemViewModel<MapaIgnicaoTemperaturaViewModel> MapaPontoTemperaturaMotor { get; private set; }

        public NavBarItemViewModel<MapaIgnicaoTemperaturaViewModel> MapaPontoTemperaturaAr { get; private set; }

        public NavBarItemViewModel<MapaAjusteRapidoIgnicaoCollectionViewModel> AjusteRapidoIgnicaoCilindro { get; private set; }

        public NavBarItemViewModel<MapaIgnicaoTemperaturaViewModel> MapaPontoPartidaTemperatura { get; private set; }

        public NavBarItemViewModel<MapaIgnicaoLentaViewModel> MapaPontoLenta { get; private set; }

        public NavBarItemViewModel<MapaCompletoPontoTPSViewModel> MapaDefasagemTPS { get; private set; }

        public NavBarItemViewModel<MapaCompletoPontoMAPViewModel> MapaDefasagemMAP { get; private set; }

        #endregion

        #region Funções complementares

        public NavBarItemViewModel<ComandoVariavelPwmContentViewModel> ComandoVariavelPwm { get; private set; }

        /// <summary>
        /// These are arrays like the injection map arrays, so replacing an element inside them
        /// bypasses the private setter and raises no notification.
        /// </summary>
        public NavBarItemViewModel<MapaPWMMAPViewModel>[] MapasComandoVariavelPwmMap { get; private set; }

        public NavBarItemViewModel<MapaPWMTPSViewModel>[] MapasComandoVariavelPwmTps { get; private set; }

        public NavBarItemViewModel<DataloggerConfigsViewModel> DataloggerConfig { get; private set; }

        public NavBarItemViewModel<AuxiliarPartidaViewModel> AuxiliarPartida { get; private set; }

        public NavBarItemViewModel<BorboletaContentViewModel> BorboletaMarchaLenta { get; private set; }

        public NavBarItemViewModel<EletroventiladorViewModel> Eletroventilador { get; private set; }

        public NavBarItemViewModel<ComandoVariavelViewModel> ComandoVariavel { get; private set; }

        public NavBarItemViewModel<AcionamentoMAPViewModel> AcionamentoMAP { get; private set; }

        public NavBarItemViewModel<LimitadorRotacaoViewModel> LimitadorRotacao { get; private set; }

        public NavBarItemViewModel<BoosterViewModel> Booster { get; private set; }

        public NavBarItemViewModel<AntiLagViewModel> AntiLag { get; private set; }

        public NavBarItemViewModel<ShiftLightControlViewModel> ShiftLightControl { get; private set; }

        public NavBarItemViewModel<NitroViewModel> Nitro { get; private set; }

        public NavBarItemViewModel<NitroPwmConfigViewModel> NitroPwm { get; private set; }

        /// <summary>
        /// Uses the same MapaPWMMAPViewModel type as the elements of MapasComandoVariavelPwmMap,
        /// but it is held as a separate single entry.
        /// </summary>
        public NavBarItemViewModel<MapaPWMMAPViewModel> MapaNitroPwmMap { get; private set; }

        public NavBarItemViewModel<MapaPWMTPSViewModel> MapaNitroPwmTps { get; private set; }

        /// <summary>
        /// The type argument here is MapaCorrecaoInjecaoNitro, which is not named as a view model.
        /// </summary>
        public NavBarItemViewModel<MapaCorrecaoInjecaoNitro> MapaNitroCorrecaoInjecao { get; private set; }

        public NavBarItemViewModel<CorteDesaceleracaoViewModel> CorteDesaceleracao { get; private set; }

        public NavBarItemViewModel<AtuadorFordV8ViewModel> AtuadorFordV8 { get; private set; }

        public NavBarItemViewModel<FuncaoStartStopViewModel> StartStop { get; private set; }

        #endregion

        #region Funções de arrancada

        public NavBarItemViewModel<CorteAquecimentoViewModel> CorteAquecimento { get; private set; }

        public NavBarItemViewModel<ThreeStepViewModel> ThreeStep { get; private set; }

        public NavBarItemViewModel<CorteArrancadaViewModel> CorteArrancada { get; private set; }

        /// <summary>
        /// Typed like MapaPontoMAP and MapaDefasagemMAP; it is told apart from them only by this
        /// property.
        /// </summary>
        public NavBarItemViewModel<MapaCompletoPontoMAPViewModel> MapaPonto2Step { get; private set; }

        public NavBarItemViewModel<ControleRotacaoViewModel> ControleRotacao { get; private set; }

        public NavBarItemViewModel<ControleVelocidadeViewModel> ControleVelocidade { get; private set; }

        public NavBarItemViewModel<ControleTracaoPontoViewModel> ControleTracaoPonto { get; private set; }

        public NavBarItemViewModel<CorrecaoAposTwoStepViewModel> CorrecaoAposTwoStep { get; private set; }

        public NavBarItemViewModel<CorteSegurancaAposTwoStepViewModel> CorteSegurancaAposTwoStep { get; private set; }

        public NavBarItemViewModel<EgsViewModel> Egs { get; private set; }

        public NavBarItemViewModel<ControleBoosterViewModel> Ebc { get; private set; }

        public NavBarItemViewModel<CtrlContraPressao.ControleContraPressaoViewModel> ControleContraPressao { get; private set; }

        public NavBarItemViewModel<SaidaTemporizadaViewModel> SaidaTemporizada { get; private set; }

        public NavBarItemViewModel<AcionamentoParaquedasViewModel> AcionamentoParaquedas { get; private set; }

        public NavBarItemViewModel<ControlePressaoTracaoViewModel> ControlePressaoTracao { get; private set; }

        public NavBarItemViewModel<ControleFreioViewModel> ControleFreio { get; private set; }

        public NavBarItemViewModel<CtrlAlinham.ControleAlinhamentoViewModel> ControleAlinhamento { get; private set; }

        #endregion

        #region CheckControl

        public NavBarItemViewModel<CheckControlViewModel> CheckControl { get; private set; }

        #endregion

        #region Configurações do motor

        public NavBarItemViewModel<ConfiguracoesInjecaoViewModel> ConfiguracoesInjecao { get; private set; }

        public NavBarItemViewModel<ConfiguracoesIgnicaoViewModel> ConfiguracoesIgnicao { get; private set; }

        #endregion

        #region Sensores e calibrações

        public NavBarItemViewModel<FuncoesEntradasViewModel> FuncoesEntradas { get; private set; }

        public NavBarItemViewModel<ConfiguracoesCanViewModel> ConfiguracoesCan { get; private set; }

        public NavBarItemViewModel<ConfiguracoesSensorVelocidadeViewModel> ConfiguracoesSensorVelocidade { get; private set; }

        public NavBarItemViewModel<ConfigAvancadaSensorVelViewModel> ConfiguracoesAvancadasSensorVelocidade { get; private set; }

        public NavBarItemViewModel<FuncoesSaidasViewModel> FuncoesSaidas { get; private set; }

        public NavBarItemViewModel<CalibracaoAtuadoresViewModel> CalibracaoAtuadores { get; private set; }

        /// <summary>
        /// This is the only navigation member typed with SchemaIONavBarItemViewModel instead of a
        /// NavBarItemViewModel&lt;T&gt; entry.
        /// </summary>
        public SchemaIONavBarItemViewModel SchemaIO { get; private set; }

        #endregion

        #endregion

        #region Commands
        /// <summary>
        /// Its last type argument is SFI, the same type MapaSFI holds. AbrirMapaCommand also ends
        /// with SFI.
        /// </summary>
        public AsyncDelegateWithParameterCommand<byte?, int, SFI> ReceberMapaCommand { get; private set; }
        public AsyncDelegateWithParameterCommand<byte?, int> EnviarMapaCommand { get; private set; }
        /// <summary>
        /// Prism's DelegateCommand is written with its full namespace because
        /// Microsoft.Practices.Prism.Commands is not imported. Without the prefix, the name
        /// DelegateCommand would not bind to the Prism type.
        /// </summary>
        public Microsoft.Practices.Prism.Commands.DelegateCommand<bool?> AtivarTempoRealCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand SalvarAlteracoesTempoRealCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand SendDelayedTempoRealRequestsCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand CalibrarPedalCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand CalibrarPontoCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand CalibrarBorboletaCommand { get; private set; }
        public AsyncDelegateCommand<int, bool> ToDefaultCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand PegarTabelasCorrecaoSondaCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand<object> ConfigurarEscalasCommand { get; private set; }
        public AsyncDelegateCommand<int> AutomapeamentoCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand CanConfigCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand MotorPassoAvancarCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand MotorPassoRetrocederCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand<byte?> TrocarMapaAtivoCommand { get; private set; }
        /// <summary>
        /// This is the only command typed with Almeto.Mvvm.DelegateCommand rather than Prism's, and
        /// it is also spelled out in full.
        /// </summary>
        public Almeto.Mvvm.DelegateCommand<FuncaoEntradaSetupViewModel> CalibrarEntradaCommand { get; private set; }
        public AsyncDelegateWithParameterCommand<bool?, int> InvertMapLinesCommand { get; private set; }
        public AsyncDelegateCommand<int, bool> ParametersToDefaultCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand CalibrarMapCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand CalibrarSondaCommand { get; private set; }
        public AsyncDelegateCommand<int> NovoMapaCommand { get; private set; }
        public AsyncDelegateWithParameterCommand<string, int, SFI> AbrirMapaCommand { get; private set; }
        public AsyncDelegateCommand<int> SaveCommand { get; private set; }
        public AsyncDelegateCommand<int> SaveAsCommand { get; private set; }
        public Microsoft.Practices.Prism.Commands.DelegateCommand UpdateMapCommand { get; private set; }
        #endregion
        #region Interaction requests
        /// <summary>
        /// These are Prism interaction requests. The view model raises one with a content object of
        /// the given type, and a trigger in the view reacts by showing the matching dialog.
        /// </summary>
        public InteractionRequest<CalibracaoTpsViewModel> CalibrarTpsInteractionRequest { get; private set; }
        public InteractionRequest<CalibracaoPonto.CalibracaoPontoViewModel> CalibrarPontoInteractionRequest { get; private set; }
        /// <summary>
        /// XAML bindings resolve this property by its exact declared name, so renaming it breaks
        /// them without a compile error; the same holds for CanConfigInteracionRequest.
        /// </summary>
        public InteractionRequest<CalibracaoBorboleta.CalibracaoBorboletaViewModel> CalibrarBorboletaInteraciontRequest { get; private set; }
        public InteractionRequest<TabelaCorrecaoSonda.TabelaCorrecaoSondaViewModel> PegarTabelasCorrecaoSondaInteractionRequest { get; private set; }
        public InteractionRequest<ConfigEscalasViewModel> ConfigurarEscalasInteractionRequest { get; private set; }
        public InteractionRequest<SelecaoMapaViewModel> SelecaoMapaInteractionRequest { get; private set; }
        public InteractionRequest<SondaWindowViewModel> SondaWindowInteractionRequest { get; private set; }
        public InteractionRequest<AutomapeamentoViewModel> AutomapeamentoInteractionRequest { get; private set; }
        public InteractionRequest<CalibracaoEntrada.CalibracaoEntradaViewModel> CalibrarEntradaInteractionRequest { get; private set; }
        public InteractionRequest<CalibracaoEgs.CalibracaoEgsViewModel> CalibrarEgsInteractionRequest { get; private set; }
        public InteractionRequest<PasswordRequestViewModel> PasswordRequestInteractionRequest { get; private set; }
        public InteractionRequest<SFIWizard> NewMapWizardInteractionRequest { get; private set; }
        public InteractionRequest<CalibracaoMap.CalibracaoMapViewModel> CalibrarMapInteractionRequest { get; private set; }
        public InteractionRequest<CalibracaoSonda.CalibracaoSondaViewModel> CalibrarSondaInteractionRequest { get; private set; }
        public InteractionRequest<CanConfig.CanConfigViewModel> CanConfigInteracionRequest { get; private set; }
        #endregion
    }
}
