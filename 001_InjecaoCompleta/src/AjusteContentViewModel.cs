/*
 * Holds the state of a partial view model class: constants for four map file extensions, observers
 * that watch model objects and collections, axis scales for several maps, and flags, timers and
 * cancellation sources for ongoing work. The parameterless constructor builds default
 * collaborators and hands them to a two-argument constructor, so all setup runs there.
 */
using System.Collections.ObjectModel;
using System.Threading;
using ALMETO.Core;
using Almeto.Mvvm;
using InjecaoCompleta.Mapa;
using InjecaoCompleta.Model;
using InjecaoCompleta.NavBarGrp;
using InjecaoCompleta.TabelaCorrecaoSonda;
using Microsoft.Practices.Prism.ViewModel;
using Almeto.Collections;
using UIInteractionService.Interfaces;
using ConfiguracoesIgnicao = InjecaoCompleta.Model.ConfiguracoesIgnicao;
using ConfiguracoesInjecao = InjecaoCompleta.Model.ConfiguracoesInjecao;
using Path = System.IO.Path;
using ComandoVariavel = InjecaoCompleta.Model.ComandoVariavel;
using CorteArrancada = InjecaoCompleta.Model.CorteArrancada;
using NitroPwmConfig = InjecaoCompleta.Model.NitroPwmConfig;
using SelecaoMapaField = InjecaoCompleta.Model.SelecaoMapaField;
using FuncaoSaida = InjecaoCompleta.Model.FuncaoSaida;
namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel : NotificationObject
    {
        /// <summary>
        /// Two pairs of extensions, each with a Senha and a SemSenha variant; as const fields,
        /// their values are copied into any assembly that reads them at compile time.
        /// </summary>
        public const string MapaCompletoSenhaFileExtension = ".pms8";
        public const string MapaCompletoSemSenhaFileExtension = ".ms8";
        public const string MapaSfiCompletoSemSenhaFileExtension = ".mac";
        public const string MapaSfiCompletoSenhaFileExtension = ".pmac";
        private readonly IUIInteractionService _uiService;
        /// <summary>
        /// Unlike the readonly observers below, these fields are not readonly, so they can be
        /// reassigned after construction.
        /// </summary>
        private PropertyObserver<SFI> _mapaSfiObserver;
        private PropertyObserver<ConfiguracoesInjecao> _configuracoesInjecaoObserver;
        private PropertyObserver<ConfiguracoesIgnicao> _configuracoesIgnicaoObserver;
        private PropertyObserver<CorteArrancada> _corteArrancadaObserver;
        private PropertyObserver<SensorSonda> _sensorSondaObserver;
        private PropertyObserver<MarchaLenta> _marchaLentaObserver;
        private PropertyObserver<NitroPwmConfig> _nitroPwmConfigObserver;
        private PropertyObserver<ComandoVariavel> _comandoVariavelObserver;
        private PropertyObserver<SelecaoMapaField> _selecaoMapaSuplementarObserver;
        /// <summary>
        /// Being readonly, this field and the bridge below can be assigned only in a constructor or
        /// an initializer.
        /// </summary>
        private readonly PropertyObserver<Settings.InjecaoCompletaSettings> _settingsObserver;
        private readonly PropertyBridge _currentItemBridge;
        /// <summary>
        /// Each collection observer is typed by both the collection and its item type, here
        /// ObservableCollection of IntegerField.
        /// </summary>
        private CollectionItemObserver<ObservableCollection<IntegerField>, IntegerField> _sequenciaInjecaoItemObserver;
        private CollectionItemObserver<ObservableCollection<IntegerField>, IntegerField>
            _sequenciaInjecaoSuplementarItemObserver;

        private CollectionItemObserver<ObservableCollection<IntegerField>, IntegerField> _sequenciaIgnicaoItemObserver;
        /// <summary>
        /// This field uses CollectionItemDeepObserver, unlike the CollectionItemObserver fields
        /// around it.
        /// </summary>
        private CollectionItemDeepObserver<ObservableCollection<FuncaoEntradaSetupViewModel>, FuncaoEntradaSetupViewModel> _funcoesEntradaObserver;
        private CollectionItemObserver<ObservableCollection<FuncaoSaida>, FuncaoSaida> _funcoesSaidaObserver;
        private CollectionItemObserver<ObservableCollection<SelecaoMapaField>, SelecaoMapaField> _selecaoMapaItemObserver;
        private bool _isCopyingMapaEfi;
        private bool _quedaPorRuido;
        /// <summary>
        /// A CancellationTokenSource is not reusable once cancelled, so a new source must be
        /// assigned for each new run.
        /// </summary>
        private CancellationTokenSource _connectionVerificationCancellationTokenSource;

        #region Eixos Mapas

        /// <summary>
        /// Each group of scales below serves as the axes of one map, named by its suffix.
        /// </summary>
        private EscalaRPM _escalaRpm;
        private Escala<TPS> _escalaTps;
        private EscalaMAP _escalaMap;
        private Escala<Temperatura> _escalaTemperatura;

        private EscalaRPM _escalaRpmDefasagem;
        private EscalaMAP _escalaMapDefasagem;
        private Escala<TPS> _escalaTpsDefasagem;

        private EscalaRPM _escalaRpmCorrecaoInjecaoNitro;
        private Escala<CargaCorrecaoNitro> _escalaCargaCorrecaoInjecaoNitro;

        private EscalaRPM _escalaRpmMapaPonto2Step;
        private EscalaMAP _escalaMapMapaPonto2Step;

        private EscalaRPM _escalaRpmMapaCtrlContraPressao;
        private EscalaMAP _escalaMapMapaCtrlContraPressao;

        private SondaWindowViewModel _sondaWindowViewModel;
        private AutomapeamentoViewModel _automapeamentoViewModel;

        #endregion Eixos Mapas

        private string _senhaArquivo;
        private TimedItem<ActionHistoryItem> _timedConvertMapItem;
        private bool _checkViewMode;
        private NavBarItemViewModel _currentItem;
        private SFI _sfi;
        private string _filePath;
        /// <summary>
        /// Nullable, so null is a separate state from any map number, including zero.
        /// </summary>
        private int? _mapaLido;
        private bool _mapaChanged;
        private bool _calibrandoPonto;
        private bool _isTempoRealAtivo;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so its handlers do not run
        /// on the UI thread.
        /// </summary>
        private System.Timers.Timer _tempoRealTimer;
        private TabelaCorrecaoSondaViewModel _tabelaCorrecaoSondaViewModel;
        private string _openingFilePath;
        private CancellationTokenSource _automapeamentoCancellationTokenSource;
        private bool _incorrectPassword;

        /// <summary>
        /// Chains with this(...), so the other constructor runs before this empty body, and each
        /// instance gets its own new UIInteractionService and TimedObservableCollection.
        /// </summary>
        public AjusteContentViewModel() : this(new UIInteractionService.Implementation.UIInteractionService(), new TimedObservableCollection<ActionHistoryItem>())
        {
        }
    }
}
