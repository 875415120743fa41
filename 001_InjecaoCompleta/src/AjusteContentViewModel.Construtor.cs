/*
 * Builds this view model's navigation tree, its commands and its dialog requests, then connects it
 * to device-service and settings notifications, all during construction. The constructor fills
 * seven NavBarGrpViewModel groups in a fixed order. Each group holds NavBarItemViewModel entries,
 * some of them with nested children, and some limited by SemVersion bounds or by the
 * AlmetoDevice.Advanced argument. Each entry is also stored in a property of this partial class,
 * so other members can reach it directly. Once NavBar holds every group and has been frozen, each
 * command is bound to its action and availability method, and the InteractionRequest objects used
 * for dialogs are created. The last steps subscribe to the device-service factory, observe two
 * settings, and bridge CurrentItem to the NavBar selection.
 */
namespace InjecaoCompleta
{
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Input;
    using System.Windows.Threading;
    using Almeto.Mvvm;
    using ALMETO.Core;
    using InjecaoCompleta.CalibracaoTps;
    using InjecaoCompleta.CanConfig;
    using InjecaoCompleta.ConfigEscalas;
    using InjecaoCompleta.Mapa;
    using InjecaoCompleta.Model;
    using InjecaoCompleta.Services.DeviceEFI;
    using Semver;
    using Wizards.NewMap;
    using Almeto.Collections;
    using InjecaoCompleta.Alertas;
    using InjecaoCompleta.Arrancada;
    using InjecaoCompleta.AuxPartida;
    using InjecaoCompleta.CalAtuadores;
    using InjecaoCompleta.CorrecaoDec;
    using InjecaoCompleta.CorrecaoInjPartida;
    using InjecaoCompleta.CorteAquec;
    using InjecaoCompleta.CorteDesc;
    using InjecaoCompleta.DebCombustivel;
    using InjecaoCompleta.EBC;
    using InjecaoCompleta.EGS;
    using InjecaoCompleta.FuncoesEntradasSaidas;
    using InjecaoCompleta.InjRapida;
    using InjecaoCompleta.LimRotacao;
    using InjecaoCompleta.NavBarGrp;
    using InjecaoCompleta.Resources.Strings;
    using InjecaoCompleta.Settings;
    using InjecaoCompleta.ShiftLight;
    using InjecaoCompleta.ConfigCan;
    using InjecaoCompleta.ConfigIgnicao;
    using InjecaoCompleta.ConfigInjecao;
    using InjecaoCompleta.ConfigSensorVelocidade;
    using InjecaoCompleta.ControleEletroventilador;
    using InjecaoCompleta.DatConfigs;
    using InjecaoCompleta.ComandoVar;
    using InjecaoCompleta.AtuadorFord;
    using InjecaoCompleta.ControleBooster;
    using InjecaoCompleta.FnStartStop;
    using InjecaoCompleta.ControleAntiLag;
    using InjecaoCompleta.ControleNitro;
    using InjecaoCompleta.SaidaTemp;
    using InjecaoCompleta.ControleTracao;
    using Microsoft.Practices.Prism.Interactivity.InteractionRequest;
    using UIInteractionService.Interfaces;
    using Xceed.Wpf.Toolkit;
    using System.Windows.Media;
    using CollectionExtensions;

    public partial class AjusteContentViewModel: Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        #region Campos Privados

        /// <summary>
        /// readonly fixes which list instance is used. The list starts empty, and only its contents
        /// can change afterwards.
        /// </summary>
        private readonly List<PropertyBridge> _ignicaoAjusteRapidoBridges = new List<PropertyBridge>();
        /// <summary>
        /// Private and never reassigned, so any lock taken on it can only be taken by code of this
        /// class. That keeps unrelated callers from contending on it, as they could if the lock
        /// were on this or on a shared public object.
        /// </summary>
        private readonly object _quedaPorRuidoLock = new object();
        private bool _isTps = true;
        /// <summary>
        /// readonly fixes the array, not its contents. The four bytes can be overwritten in place,
        /// but the buffer always keeps a length of four.
        /// </summary>
        private readonly byte[] _senha = new byte[4];
        /// <summary>
        /// Each FuncaoSaida key maps to at most one FuncaoSaidaOption. Writing through the indexer
        /// replaces an existing entry, while Add with a key already present throws
        /// ArgumentException.
        /// </summary>
        private readonly Dictionary<FuncaoSaida, FuncaoSaidaOption> _funcoesSaidasChoiceCache = new Dictionary<FuncaoSaida, FuncaoSaidaOption>();
        /// <summary>
        /// A DispatcherTimer built with the parameterless constructor binds to the dispatcher of
        /// the thread that creates it, normally the UI thread, so its Tick handlers run there. It
        /// does nothing until Start is called. This field is not readonly, so the instance can be
        /// replaced later.
        /// </summary>
        private DispatcherTimer _dispatcherTimer = new DispatcherTimer();
        private bool _verifyForErrors = true;
        #endregion

        #region Ctore

        /// <summary>
        /// Setup runs in one pass and its order matters. The navigation tree is built and frozen
        /// first, then commands, then interaction requests. External event subscriptions and the
        /// current-item bridge come last, so they only start once everything they might touch is
        /// assigned. Neither argument is checked for null here.
        /// </summary>
        public AjusteContentViewModel(IUIInteractionService uiService, TimedObservableCollection< ActionHistoryItem > actionHistory)
        {
            _uiService = uiService;

            ActionHistory = actionHistory;

            // NavBar is created first but receives no groups until the single AddMany call near
            // the end. All the groups and items below are assembled on their own before that call.
            NavBar = new NavBarViewModel();

            // First group, for injection maps. Its LightBlue colour is repeated as
            // HeaderBackground on every item in it. The ignition group uses the same image path,
            // and the remaining five groups share a different image.
            var navBarGrpMapasInjecao = new NavBarGrpViewModel(
                "Resources/Imagens/mapa_ponto_tps.png",
                MainWindowStrings.MapasInjecaoLabel, Colors.LightBlue);
            // Four slots for the MAP-based injection maps. Array indices run from 0 to 3, while
            // the labels below use i + 1, so they are numbered 1 to 4.
            MapasInjecaoMAP = new NavBarItemViewModel<MapaCompletoMAPWithGraphViewModel>[4];

            for (var i = 0; i < 4; i++)
            {
                // string.Format puts i + 1 into the resource string's placeholder, so index 0 gets
                // 1 and index 3 gets 4. A resource with no {0} would show no number, and one that
                // refers to {1} would throw FormatException here.
                var mmap = new NavBarItemViewModel<MapaCompletoMAPWithGraphViewModel>
                {
                    Label = string.Format(MainWindowStrings.InjecaoxMAPLabel, i + 1),
                    HeaderBackground = Colors.LightBlue
                };

                // Each item goes into the array, for indexed access by map number, and into the
                // group, for its place in the menu.
                MapasInjecaoMAP[i] = mmap;
                // Added inside the loop, so the group opens with the four MAP items in index order
                // before anything else.
                navBarGrpMapasInjecao.NavBarItems.Add(mmap);
            }

            // Same four-slot layout for the TPS-based maps. These are appended after the MAP
            // items, so the group's first eight children are MAP 1 to 4 followed by TPS 1 to 4.
            MapasInjecaoTPS = new NavBarItemViewModel<MapaCompletoTPSWithGraphViewModel>[4];

            for (var i = 0; i < 4; i++)
            {
                var mtps = new NavBarItemViewModel<MapaCompletoTPSWithGraphViewModel>
                {
                    Label = string.Format(MainWindowStrings.InjecaoxTPSLabel, i + 1),
                    HeaderBackground = Colors.LightBlue
                };

                MapasInjecaoTPS[i] = mtps;
                navBarGrpMapasInjecao.NavBarItems.Add(mtps);
            }

            // Each single item from here on is built in a local and then assigned to its property.
            // In this group, the Add calls further down use the properties, not the locals.
            var injecaoCorrecaoTPS = new NavBarItemViewModel<MapaCorrecaoTPSViewModel>
            {
                Label = MainWindowStrings.CorrecaoInjecaoxTPS,
                HeaderBackground = Colors.LightBlue
            };

            CorrecaoInjecaoTPS = injecaoCorrecaoTPS;

            var injecaoCorrecaoMap = new NavBarItemViewModel<MapaCorrecaoMAPViewModel>
            {
                Label = MainWindowStrings.CorrecaoInjecaoxMAP,
                HeaderBackground = Colors.LightBlue
            };

            CorrecaoInjecaoMAP = injecaoCorrecaoMap;

            var injecaoCorrecaoRPM = new NavBarItemViewModel<MapaCorrecaoRPMViewModel>
            {
                Label = MainWindowStrings.CorrecaoInjecaoxRPM,
                HeaderBackground = Colors.LightBlue
            };

            CorrecaoInjecaoRPM = injecaoCorrecaoRPM;

            var ajusteRapidoInjecao = new NavBarItemViewModel<CorrecaoDecimalViewModel>
            {
                Label = MainWindowStrings.AjusteRapidoInjecao,
                HeaderBackground = Colors.LightBlue
            };

            AjusteRapidoInjecaoTotal = ajusteRapidoInjecao;

            var mapaSondaMap = new NavBarItemViewModel<MapaSondaMAPViewModel>
            {
                Label = MainWindowStrings.SondaporMAPHeader,
                HeaderBackground = Colors.LightBlue
            };

            MapaSondaMAP = mapaSondaMap;

            // Two separate SondaConfigAvancadaViewModel items are created, one for each sonda map.
            // Each becomes a child of its own parent below, instead of one object sitting under
            // two parents.
            var configAvancadaSondaMap = new NavBarItemViewModel<SondaConfigAvancada.SondaConfigAvancadaViewModel>
            {
                Label = SondaConfigAvancadaStrings.WindowTitle,
                HeaderBackground = Colors.LightBlue
            };

            ConfigAvancadaSondaMap = configAvancadaSondaMap;

            var mapaSondaTps = new NavBarItemViewModel<MapaSondaTPSViewModel>
            {
                Label = MainWindowStrings.SondaporTPSHeader,
                HeaderBackground = Colors.LightBlue
            };

            MapaSondaTPS = mapaSondaTps;

            var configAvancadaSondaTps = new NavBarItemViewModel<SondaConfigAvancada.SondaConfigAvancadaViewModel>
            {
                Label = SondaConfigAvancadaStrings.WindowTitle,
                HeaderBackground = Colors.LightBlue
            };

            ConfigAvancadaSondaTps = configAvancadaSondaTps;

            // InjecaoRapida and InjecaoRapidaV2 share one boundary, 6.0.0-beta.33. The first
            // carries it as MaxVersion and the second as MinVersion, so changing one without the
            // other moves where the two ranges meet. Under semantic-versioning precedence a
            // prerelease sorts below its release, and numeric identifiers compare as numbers. So
            // 6.0.0-beta.33 is above 6.0.0-beta.4 and 6.0.0-beta.32, but below 6.0.0.
            var injecaoRapida = new NavBarItemViewModel<InjecaoRapidaViewModel>
            {
                Label = MainWindowStrings.InjecaoRapida,
                HeaderBackground = Colors.LightBlue,
                MaxVersion = new SemVersion(6, 0, 0, "beta.33")
            };

            InjecaoRapida = injecaoRapida;

            var injecaoRapidaV2 = new NavBarItemViewModel<InjecaoRapidaV2ViewModel>
            {
                Label = MainWindowStrings.InjecaoRapida,
                HeaderBackground = Colors.LightBlue,
                MinVersion = new SemVersion(6, 0, 0, "beta.33")
            };

            InjecaoRapidaV2 = injecaoRapidaV2;

            var debitoCombusitvel = new NavBarItemViewModel<DebitoCombustivelViewModel>
            {
                Label = MainWindowStrings.DebitoCombustivel,
                HeaderBackground = Colors.LightBlue
            };

            DebitoCombustivel = debitoCombusitvel;

            // MapaCorrecaoTemperaturaViewModel backs both this item and the next one. They are two
            // separate instances, told apart only by label and by the property that holds them.
            var injecaoTempOleo = new NavBarItemViewModel<MapaCorrecaoTemperaturaViewModel>
            {
                Label = MainWindowStrings.InjecaoxTemperaturaMotor,
                HeaderBackground = Colors.LightBlue
            };

            MapaInjecaoTemperaturaMotor = injecaoTempOleo;

            var injecaoTempAr = new NavBarItemViewModel<MapaCorrecaoTemperaturaViewModel>
            {
                Label = MainWindowStrings.InjecaoxTemperaturaAr,
                HeaderBackground = Colors.LightBlue
            };

            MapaInjecaoTemperaturaAr = injecaoTempAr;

            var injecaoLB = new NavBarItemViewModel<MapaCorrecaoBateriaViewModel>
            {
                Label = MainWindowStrings.CorrecaoInjecaoxBateria,
                HeaderBackground = Colors.LightBlue
            };

            CorrecaoInjecaoBateria = injecaoLB;

            var mapaPartidaTemperatura = new NavBarItemViewModel<MapaInjecaoPartidaTemperaturaViewModel>
            {
                Label = MainWindowStrings.InjecaoPartidaxTemperatura,
                HeaderBackground = Colors.LightBlue
            };

            MapaInjecaoPartidaTemperatura = mapaPartidaTemperatura;

            var correcaoInjecaoAposPartida = new NavBarItemViewModel<CorrecaoInjecaoAposPartidaViewModel>
            {
                Label = MainWindowStrings.CorrecaoInjecaoPartida,
                HeaderBackground = Colors.LightBlue
            };

            CorrecaoInjecaoAposPartida = correcaoInjecaoAposPartida;

            var mapaAnguloInjecaoRPM = new NavBarItemViewModel<MapaAnguloInjecaoRPMViewModel>
            {
                Label = MainWindowStrings.CorrecaoAnguloInjecaoxRPM,
                HeaderBackground = Colors.LightBlue
            };

            MapaAnguloInjecaoRPM = mapaAnguloInjecaoRPM;

            var ajusteRapidoInjecaoCilindro = new NavBarItemViewModel<MapaAjusteRapidoInjecaoCollectionViewModel>
            {
                Label = MainWindowStrings.AjusteInjecaoIndividualLabel,
                HeaderBackground = Colors.LightBlue
            };

            AjusteRapidoInjecaoCilindro = ajusteRapidoInjecaoCilindro;

            // Add order, not creation order, sets the menu position. After the eight map items
            // come AjusteRapidoInjecaoTotal and the sonda maps, and the list ends with
            // AjusteRapidoInjecaoCilindro and then MapaAnguloInjecaoRPM, even though the angle map
            // was created before it.
            navBarGrpMapasInjecao.NavBarItems.Add(AjusteRapidoInjecaoTotal);
            navBarGrpMapasInjecao.NavBarItems.Add(MapaSondaMAP);
            MapaSondaMAP.NavBarItems.Add(ConfigAvancadaSondaMap);
            navBarGrpMapasInjecao.NavBarItems.Add(MapaSondaTPS);
            MapaSondaTPS.NavBarItems.Add(ConfigAvancadaSondaTps);
            // Both fast-injection items are added side by side. Only their MinVersion and
            // MaxVersion bounds differ.
            navBarGrpMapasInjecao.NavBarItems.Add(InjecaoRapida);
            navBarGrpMapasInjecao.NavBarItems.Add(InjecaoRapidaV2);
            navBarGrpMapasInjecao.NavBarItems.Add(DebitoCombustivel);
            navBarGrpMapasInjecao.NavBarItems.Add(MapaInjecaoTemperaturaMotor);
            navBarGrpMapasInjecao.NavBarItems.Add(MapaInjecaoTemperaturaAr);
            navBarGrpMapasInjecao.NavBarItems.Add(CorrecaoInjecaoBateria);
            navBarGrpMapasInjecao.NavBarItems.Add(CorrecaoInjecaoTPS);
            navBarGrpMapasInjecao.NavBarItems.Add(CorrecaoInjecaoMAP);
            navBarGrpMapasInjecao.NavBarItems.Add(CorrecaoInjecaoRPM);
            navBarGrpMapasInjecao.NavBarItems.Add(MapaInjecaoPartidaTemperatura);
            navBarGrpMapasInjecao.NavBarItems.Add(CorrecaoInjecaoAposPartida);
            navBarGrpMapasInjecao.NavBarItems.Add(AjusteRapidoInjecaoCilindro);
            navBarGrpMapasInjecao.NavBarItems.Add(MapaAnguloInjecaoRPM);

            // Ignition group, coloured LightCoral. It uses the same image path as the injection
            // group.
            var navBarGrpIgnicao = new NavBarGrpViewModel(
                "Resources/Imagens/mapa_ponto_tps.png",
                MainWindowStrings.MapasIgnicaoLabel, Colors.LightCoral);

            var mapaMAP = new NavBarItemViewModel<MapaCompletoPontoMAPViewModel>
            {
                Label = MainWindowStrings.PontoxMAPLabel,
                HeaderBackground = Colors.LightCoral
            };

            MapaPontoMAP = mapaMAP;

            var mapaTPS = new NavBarItemViewModel<MapaCompletoPontoTPSViewModel>
            {
                Label = MainWindowStrings.PontoxTPSLabel,
                HeaderBackground = Colors.LightCoral
            };

            MapaPontoTPS = mapaTPS;

            // MapaSimplificadoPontoViewModel is used twice, for the simplified MAP and TPS maps.
            // The two items differ only in label and in the property that stores them.
            var mapaMapSimplificado = new NavBarItemViewModel<MapaSimplificadoPontoViewModel>
            {
                Label = MainWindowStrings.PontoxMAPLabelRPM,
                HeaderBackground = Colors.LightCoral
            };

            MapaSimplificadoPontoMAP = mapaMapSimplificado;

            var mapaTPSSimplificado = new NavBarItemViewModel<MapaSimplificadoPontoViewModel>
            {
                Label = MainWindowStrings.PontoxTPSLabelRPM,
                HeaderBackground = Colors.LightCoral
            };

            MapaSimplificadoPontoTPS = mapaTPSSimplificado;

            // This item's type argument is PontoIgnicao, unlike the ...ViewModel types used by its
            // neighbours.
            var correcaoIgnicao = new NavBarItemViewModel<PontoIgnicao>
            {
                Label = MainWindowStrings.CorrecaoIgnicao,
                HeaderBackground = Colors.LightCoral
            };

            AjusteRapidoIgnicaoTotal = correcaoIgnicao;

            var correcaoPorTPS = new NavBarItemViewModel<MapaIgnicaoTPSViewModel>
            {
                Label = MainWindowStrings.CorrecaoPontoxTPS,
                HeaderBackground = Colors.LightCoral,
            };

            CorrecaoPontoTPS = correcaoPorTPS;

            var correcaoPorMAP = new NavBarItemViewModel<MapaIgnicaoMAPViewModel>
            {
                Label = MainWindowStrings.CorrecaoPontoxMAP,
                HeaderBackground = Colors.LightCoral,
            };

            CorrecaoPontoMAP = correcaoPorMAP;

            // MapaIgnicaoTemperaturaViewModel backs three separate items: this one, the next one
            // and MapaPontoPartidaTemperatura below.
            var pontoTempOleo = new NavBarItemViewModel<MapaIgnicaoTemperaturaViewModel>
            {
                Label = MainWindowStrings.CorrecaodeIgnicaoporTemperaturadoMotorHeader,
                HeaderBackground = Colors.LightCoral
            };

            MapaPontoTemperaturaMotor = pontoTempOleo;

            var pontoTempAr = new NavBarItemViewModel<MapaIgnicaoTemperaturaViewModel>
            {
                Label = MainWindowStrings.CorrecaodeIgnicaoporTemperaturadoArHeader,
                HeaderBackground = Colors.LightCoral
            };

            MapaPontoTemperaturaAr = pontoTempAr;

            var ignicaoAjusteRapidoCilindro = new NavBarItemViewModel<MapaAjusteRapidoIgnicaoCollectionViewModel>
            {
                Label = MainWindowStrings.AjustesIndividuaisporSaidaHeader,
                HeaderBackground = Colors.LightCoral
            };

            AjusteRapidoIgnicaoCilindro = ignicaoAjusteRapidoCilindro;

            var mapaPontoPartidaTemperatura = new NavBarItemViewModel<MapaIgnicaoTemperaturaViewModel>
            {
                Label = MainWindowStrings.PontoPartidaxTemperatura,
                HeaderBackground = Colors.LightCoral
            };

            MapaPontoPartidaTemperatura = mapaPontoPartidaTemperatura;

            var mapaPontoLenta = new NavBarItemViewModel<MapaIgnicaoLentaViewModel>
            {
                Label = MainWindowStrings.PontoLenta,
                HeaderBackground = Colors.LightCoral
            };

            MapaPontoLenta = mapaPontoLenta;

            // The defasagem maps reuse the full ignition map types. The TPS one uses
            // MapaCompletoPontoTPSViewModel, the same type as MapaPontoTPS, and the MAP one uses
            // MapaCompletoPontoMAPViewModel, the same type as MapaPontoMAP.
            var mapaDefasagemTps = new NavBarItemViewModel<MapaCompletoPontoTPSViewModel>
            {
                Label = MainWindowStrings.MapaDefasagemTpsLabel,
                HeaderBackground = Colors.LightCoral
            };

            MapaDefasagemTPS = mapaDefasagemTps;

            var mapaDefasagemMap = new NavBarItemViewModel<MapaCompletoPontoMAPViewModel>
            {
                Label = MainWindowStrings.MapaDefasagemMapLabel,
                HeaderBackground = Colors.LightCoral
            };

            MapaDefasagemMAP = mapaDefasagemMap;

            // All fourteen ignition items are added directly to the group in creation order. None
            // of them gets nested children.
            navBarGrpIgnicao.NavBarItems.Add(MapaPontoMAP);
            navBarGrpIgnicao.NavBarItems.Add(MapaPontoTPS);
            navBarGrpIgnicao.NavBarItems.Add(MapaSimplificadoPontoMAP);
            navBarGrpIgnicao.NavBarItems.Add(MapaSimplificadoPontoTPS);
            navBarGrpIgnicao.NavBarItems.Add(AjusteRapidoIgnicaoTotal);
            navBarGrpIgnicao.NavBarItems.Add(CorrecaoPontoTPS);
            navBarGrpIgnicao.NavBarItems.Add(CorrecaoPontoMAP);
            navBarGrpIgnicao.NavBarItems.Add(MapaPontoTemperaturaMotor);
            navBarGrpIgnicao.NavBarItems.Add(MapaPontoTemperaturaAr);
            navBarGrpIgnicao.NavBarItems.Add(AjusteRapidoIgnicaoCilindro);
            navBarGrpIgnicao.NavBarItems.Add(MapaPontoPartidaTemperatura);
            navBarGrpIgnicao.NavBarItems.Add(MapaPontoLenta);
            navBarGrpIgnicao.NavBarItems.Add(MapaDefasagemTPS);
            navBarGrpIgnicao.NavBarItems.Add(MapaDefasagemMAP);

            // Complementary-functions group, coloured LightGreen. From here on, all remaining
            // groups use config_inj_ing.png as their image.
            var navBarGrpComplementares = new NavBarGrpViewModel(
                "Resources/Imagens/config_inj_ing.png",
                MainWindowStrings.ComplementaresLabel, Colors.LightGreen);

            // Items that pass AlmetoDevice.Advanced use the constructor that takes it, while the
            // others use the parameterless form. This item is a parent: the two loops below attach
            // its four PWM maps as its own children, not as children of the group.
            var comandoVariavelPwm = new NavBarItemViewModel<ComandoVariavelPwmContentViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.PWMxMAPLabel,
                HeaderBackground = Colors.LightGreen,
            };

            ComandoVariavelPwm = comandoVariavelPwm;

            // Two PWM maps by MAP, at indices 0 and 1, labelled 1 and 2 through i + 1.
            MapasComandoVariavelPwmMap = new NavBarItemViewModel<MapaPWMMAPViewModel>[2];

            for (var i = 0; i < 2; i++)
            {
                var comandoVariavelPwmMap = new NavBarItemViewModel<MapaPWMMAPViewModel>(AlmetoDevice.Advanced)
                {
                    Label = string.Format(MainWindowStrings.ComandoVariavelporMAPHeader, i + 1),
                    HeaderBackground = Colors.LightGreen,
                };

                MapasComandoVariavelPwmMap[i] = comandoVariavelPwmMap;
                comandoVariavelPwm.NavBarItems.Add(comandoVariavelPwmMap);
            }

            // The TPS pair is appended after the MAP pair, so comandoVariavelPwm's children run
            // MAP 1, MAP 2, TPS 1, TPS 2.
            MapasComandoVariavelPwmTps = new NavBarItemViewModel<MapaPWMTPSViewModel>[2];

            for (var i = 0; i < 2; i++)
            {
                var comandoVariavelPwmTps = new NavBarItemViewModel<MapaPWMTPSViewModel>(AlmetoDevice.Advanced)
                {
                    Label = string.Format(MainWindowStrings.ComandoVariavelporTPSHeader, i + 1),
                    HeaderBackground = Colors.LightGreen,
                };

                MapasComandoVariavelPwmTps[i] = comandoVariavelPwmTps;
                comandoVariavelPwm.NavBarItems.Add(comandoVariavelPwmTps);
            }
            // FIM - ComandoVariavelPwm
            var dataloggerConfig = new NavBarItemViewModel<DataloggerConfigsViewModel>
            {
                Label = MainWindowStrings.Datalogger,
                HeaderBackground = Colors.LightGreen
            };

            DataloggerConfig = dataloggerConfig;

            // Only a lower bound is set here. Under semantic-versioning precedence, 7.6.0-alpha
            // sorts below 7.6.0-alpha.1, 7.6.0-beta and 7.6.0. Every 7.5.x version, such as 7.5.9,
            // sorts below it because major, minor and patch are compared first.
            var auxiliarPartida = new NavBarItemViewModel<AuxiliarPartidaViewModel>
            {
                Label = MainWindowStrings.AuxiliarPartidaLabel,
                HeaderBackground = Colors.LightGreen,
                MinVersion = new SemVersion(7, 6, 0, "alpha")
            };

            AuxiliarPartida = auxiliarPartida;

            var marchaLenta = new NavBarItemViewModel<BorboletaContentViewModel>
            {
                Label = MainWindowStrings.BorboletaLabel,
                HeaderBackground = Colors.LightGreen
            };

            BorboletaMarchaLenta = marchaLenta;

            var eletroventilador = new NavBarItemViewModel<EletroventiladorViewModel>
            {
                Label = MainWindowStrings.Eletroventilador,
                HeaderBackground = Colors.LightGreen
            };

            Eletroventilador = eletroventilador;

            var comandoVariavel = new NavBarItemViewModel<ComandoVariavelViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.ComandoVariavel,
                HeaderBackground = Colors.LightGreen
            };

            ComandoVariavel = comandoVariavel;

            var acionamentoMap = new NavBarItemViewModel<AcionamentoMAPViewModel>(AlmetoDevice.Advanced)
            {
                Label = FuncoesEntradasSaidasStrings.AcionamentoMapLabel,
                HeaderBackground = Colors.LightGreen
            };

            AcionamentoMAP = acionamentoMap;

            var limRotacao = new NavBarItemViewModel<LimitadorRotacaoViewModel>
            {
                Label = MainWindowStrings.LimitadorRotacao,
                HeaderBackground = Colors.LightGreen,
            };

            LimitadorRotacao = limRotacao;

            var booster = new NavBarItemViewModel<BoosterViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.ControleBooster,
                HeaderBackground = Colors.LightGreen
            };

            Booster = booster;

            var antiLag = new NavBarItemViewModel<AntiLagViewModel>
            {
                Label = MainWindowStrings.Antilag,
                HeaderBackground = Colors.LightGreen
            };

            AntiLag = antiLag;

            var shiftLightControl = new NavBarItemViewModel<ShiftLightControlViewModel>
            {
                Label = MainWindowStrings.ShiftLightControlLabel,
                HeaderBackground = Colors.LightGreen
            };

            ShiftLightControl = shiftLightControl;

            var nitro = new NavBarItemViewModel<NitroViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.ControleNitro,
                HeaderBackground = Colors.LightGreen
            };

            Nitro = nitro;

            var nitroPwm = new NavBarItemViewModel<NitroPwmConfigViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.NitroPwmLabel,
                HeaderBackground = Colors.LightGreen
            };

            NitroPwm = nitroPwm;

            // The three nitro maps are built here and attached to NitroPwm further down. The two
            // PWM maps reuse MapaPWMMAPViewModel and MapaPWMTPSViewModel, the same types as the
            // variable-command PWM maps, and both take their label from MapaPWMNitroLabel.
            var mapaNitroPwmMap = new NavBarItemViewModel<MapaPWMMAPViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.MapaPWMNitroLabel,
                HeaderBackground = Colors.LightGreen
            };

            MapaNitroPwmMap = mapaNitroPwmMap;

            var mapaNitroPwmTps = new NavBarItemViewModel<MapaPWMTPSViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.MapaPWMNitroLabel,
                HeaderBackground = Colors.LightGreen
            };

            MapaNitroPwmTps = mapaNitroPwmTps;

            var mapaNitroCorrecaoInjecao = new NavBarItemViewModel<MapaCorrecaoInjecaoNitro>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.MapaNitroCorrecaoInjecaoLabel,
                HeaderBackground = Colors.LightGreen
            };

            MapaNitroCorrecaoInjecao = mapaNitroCorrecaoInjecao;

            var corteDesc = new NavBarItemViewModel<CorteDesaceleracaoViewModel>
            {
                Label = MainWindowStrings.CorteDesaceleracao,
                HeaderBackground = Colors.LightGreen
            };

            CorteDesaceleracao = corteDesc;

            // This item carries two restrictions at once: the AlmetoDevice.Advanced argument and a
            // MinVersion of 7.5.5-alpha.
            var atuadorFordV8 = new NavBarItemViewModel<AtuadorFordV8ViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.AtuadorFordV8Label,
                HeaderBackground = Colors.LightGreen,
                MinVersion = new SemVersion(7, 5, 5, "alpha")
            };

            AtuadorFordV8 = atuadorFordV8;

            // The label is a string literal rather than an entry from a resource class like its
            // neighbours, so it stays the same text whatever resources are loaded. The item
            // requires at least 6.2.0-beta.11.
            var startStopModule = new NavBarItemViewModel<FuncaoStartStopViewModel>
            {
                Label = "Start/Stop",
                HeaderBackground = Colors.LightGreen,
                MinVersion = new SemVersion(6, 2, 0, "beta.11")
            };

            StartStop = startStopModule;

            // Creation order and menu order differ here. auxiliarPartida, the second item built in
            // this group, is added last. This group's Add calls mix locals and properties.
            navBarGrpComplementares.NavBarItems.Add(dataloggerConfig);
            navBarGrpComplementares.NavBarItems.Add(marchaLenta);
            navBarGrpComplementares.NavBarItems.Add(limRotacao);
            navBarGrpComplementares.NavBarItems.Add(eletroventilador);
            navBarGrpComplementares.NavBarItems.Add(comandoVariavel);
            navBarGrpComplementares.NavBarItems.Add(comandoVariavelPwm);
            navBarGrpComplementares.NavBarItems.Add(AcionamentoMAP);
            navBarGrpComplementares.NavBarItems.Add(Booster);
            navBarGrpComplementares.NavBarItems.Add(AntiLag);
            navBarGrpComplementares.NavBarItems.Add(ShiftLightControl);
            navBarGrpComplementares.NavBarItems.Add(Nitro); 
            // NitroPwm follows Nitro in the group. Its three nitro maps are then added to its own
            // children in the order PWM by MAP, PWM by TPS, injection correction.
            navBarGrpComplementares.NavBarItems.Add(NitroPwm);
            NitroPwm.NavBarItems.Add(MapaNitroPwmMap);
            NitroPwm.NavBarItems.Add(MapaNitroPwmTps);
            NitroPwm.NavBarItems.Add(MapaNitroCorrecaoInjecao);
            navBarGrpComplementares.NavBarItems.Add(CorteDesaceleracao);
            navBarGrpComplementares.NavBarItems.Add(AtuadorFordV8);
            navBarGrpComplementares.NavBarItems.Add(StartStop);
            navBarGrpComplementares.NavBarItems.Add(auxiliarPartida);

            // Drag-race functions group, coloured LightSteelBlue. It is the only group with two
            // nested parents, CorteArrancada and Ebc.
            var navBarGrpArrancada = new NavBarGrpViewModel(
                "Resources/Imagens/config_inj_ing.png",
                MainWindowStrings.FuncoesArrancadaLabel, Colors.LightSteelBlue);

            var corteAquecimento = new NavBarItemViewModel<CorteAquecimentoViewModel>
            {
                Label = MainWindowStrings.CorteAquecimento,
                HeaderBackground = Colors.LightSteelBlue
            };

            CorteAquecimento = corteAquecimento;

            // ThreeStep and ControleRotacao take their labels from CorteArrancadaStrings rather
            // than MainWindowStrings.
            var threeStepModule = new NavBarItemViewModel<ThreeStepViewModel>
            {
                Label = CorteArrancadaStrings.ThreeStepGroupHeader,                
                HeaderBackground = Colors.LightSteelBlue
            };

            ThreeStep = threeStepModule;

            var funcArrancada = new NavBarItemViewModel<CorteArrancadaViewModel>
            {
                Label = MainWindowStrings.CorteArrancada,
                HeaderBackground = Colors.LightSteelBlue
            };

            CorteArrancada = funcArrancada;

            // MapaPonto2Step is the third item backed by MapaCompletoPontoMAPViewModel. It is not
            // added to the group itself, only nested under CorteArrancada.
            var mapaPonto2Step = new NavBarItemViewModel<MapaCompletoPontoMAPViewModel>
            {
                Label = MainWindowStrings.MapaPonto,
                HeaderBackground = Colors.LightSteelBlue
            };

            MapaPonto2Step = mapaPonto2Step;

            var controleRotacao = new NavBarItemViewModel<ControleRotacaoViewModel>(AlmetoDevice.Advanced)
            {
                Label = CorteArrancadaStrings.RpmControlGroupHeader,
                HeaderBackground = Colors.LightSteelBlue
            };

            ControleRotacao = controleRotacao;

            var controleVelocidade = new NavBarItemViewModel<ControleVelocidadeViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.ControleVelocidade,
                HeaderBackground = Colors.LightSteelBlue
            };

            ControleVelocidade = controleVelocidade;

            var controleTracaoPonto = new NavBarItemViewModel<ControleTracaoPontoViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.ControleTracaoPonto,
                HeaderBackground = Colors.LightSteelBlue
            };

            ControleTracaoPonto = controleTracaoPonto;

            var correcaoApos2step = new NavBarItemViewModel<CorrecaoAposTwoStepViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.Correcao2stepLabel,
                HeaderBackground = Colors.LightSteelBlue
            };

            CorrecaoAposTwoStep = correcaoApos2step;

            var corteAposTwoStep = new NavBarItemViewModel<CorteSegurancaAposTwoStepViewModel>
            {
                Label = MainWindowStrings.CorteSegurancaLabel,
                HeaderBackground = Colors.LightSteelBlue
            };

            CorteSegurancaAposTwoStep = corteAposTwoStep;

            var egsControl = new NavBarItemViewModel<EgsViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.EgsLabel,
                HeaderBackground = Colors.LightSteelBlue
            };

            Egs = egsControl;

            var ebcControl = new NavBarItemViewModel<ControleBoosterViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.EbcLabel,
                HeaderBackground = Colors.LightSteelBlue
            };

            Ebc = ebcControl;

            // ControleContraPressao requires at least 7.4.0-alpha and is nested under Ebc rather
            // than listed in the group.
            var ctrlContraPressao = new NavBarItemViewModel<CtrlContraPressao.ControleContraPressaoViewModel>(AlmetoDevice.Advanced)
            {
                Label = ControleContraPressaoStrings.Label,
                HeaderBackground = Colors.LightSteelBlue,
                MinVersion = new SemVersion(7, 4, 0, "alpha")
            };

            ControleContraPressao = ctrlContraPressao;

            var saidaTemp = new NavBarItemViewModel<SaidaTemporizadaViewModel>(AlmetoDevice.Advanced)
            {
                Label = MainWindowStrings.SaidaTemporizadaLabel,
                HeaderBackground = Colors.LightSteelBlue,
            };

            SaidaTemporizada = saidaTemp;

            var acionamentoParaquedas = new NavBarItemViewModel<AcionamentoParaquedasViewModel>(AlmetoDevice.Advanced)
            {
                Label = AcionamentoParaquedasStrings.ParaquedasListItemHeader,
                HeaderBackground = Colors.LightSteelBlue,
            };

            AcionamentoParaquedas = acionamentoParaquedas;

            var controlePressaoTracao = new NavBarItemViewModel<ControlePressaoTracaoViewModel>(AlmetoDevice.Advanced)
            {
                Label = ControlePressaoTracaoStrings.ControleTracaoListItemHeader,
                HeaderBackground = Colors.LightSteelBlue,
            };

            ControlePressaoTracao = controlePressaoTracao;

            var controleFreio = new NavBarItemViewModel<ControleFreioViewModel>(AlmetoDevice.Advanced)
            {
                Label = FreioEbcStrings.FreioListItemHeader,
                HeaderBackground = Colors.LightSteelBlue,
            };

            ControleFreio = controleFreio;

            // ControleAlinhamento combines the AlmetoDevice.Advanced argument with a MinVersion of
            // 7.2.0-alpha.
            var ctrlAlinhamento = new NavBarItemViewModel<CtrlAlinham.ControleAlinhamentoViewModel>(AlmetoDevice.Advanced)
            {
                Label = ControleAlinhamentoStrings.CtrlAlinhamentoLabel,
                HeaderBackground = Colors.LightSteelBlue,
                MinVersion = new SemVersion(7, 2, 0, "alpha")
            };

            ControleAlinhamento = ctrlAlinhamento;

            // Add order again differs from creation order. ControlePressaoTracao, created after
            // AcionamentoParaquedas, is placed right after ControleVelocidade and before
            // ControleTracaoPonto.
            navBarGrpArrancada.NavBarItems.Add(CorteAquecimento);
            navBarGrpArrancada.NavBarItems.Add(ThreeStep);
            navBarGrpArrancada.NavBarItems.Add(CorteArrancada);
            CorteArrancada.NavBarItems.Add(MapaPonto2Step);
            navBarGrpArrancada.NavBarItems.Add(ControleRotacao);
            navBarGrpArrancada.NavBarItems.Add(ControleVelocidade);
            navBarGrpArrancada.NavBarItems.Add(ControlePressaoTracao);
            navBarGrpArrancada.NavBarItems.Add(ControleTracaoPonto);
            navBarGrpArrancada.NavBarItems.Add(CorrecaoAposTwoStep);
            navBarGrpArrancada.NavBarItems.Add(CorteSegurancaAposTwoStep);
            navBarGrpArrancada.NavBarItems.Add(Egs);
            navBarGrpArrancada.NavBarItems.Add(Ebc);
            Ebc.NavBarItems.Add(ControleContraPressao);
            navBarGrpArrancada.NavBarItems.Add(SaidaTemporizada);
            navBarGrpArrancada.NavBarItems.Add(AcionamentoParaquedas);
            navBarGrpArrancada.NavBarItems.Add(ControleFreio);
            navBarGrpArrancada.NavBarItems.Add(ControleAlinhamento);

            // A group that holds a single item, coloured Gold.
            var navBarGrpCheckControl = new NavBarGrpViewModel(
                "Resources/Imagens/config_inj_ing.png",
                MainWindowStrings.CheckControl, Colors.Gold);

            var checkControl = new NavBarItemViewModel<CheckControlViewModel>
            {
                Label = MainWindowStrings.ConfiguracoesLabel,
                HeaderBackground = Colors.Gold
            };

            CheckControl = checkControl;
            navBarGrpCheckControl.NavBarItems.Add(CheckControl);

            // Engine-configuration group with two items, injection settings then ignition
            // settings.
            var navBarGrpConfigMotor = new NavBarGrpViewModel(
                "Resources/Imagens/config_inj_ing.png",
                MainWindowStrings.ConfiguracoesMotorLabel, Colors.LightSlateGray);

            var configInjecaoControl = new NavBarItemViewModel<ConfiguracoesInjecaoViewModel>
            {
                Label = MainWindowStrings.ConfiguracoesInjecao,
                HeaderBackground = Colors.LightSlateGray,
            };

            ConfiguracoesInjecao = configInjecaoControl;

            var configIgnicaoControl = new NavBarItemViewModel<ConfiguracoesIgnicaoViewModel>
            {
                Label = MainWindowStrings.ConfiguracoesIgnicao,
                HeaderBackground = Colors.LightSlateGray,
            };

            ConfiguracoesIgnicao = configIgnicaoControl;

            navBarGrpConfigMotor.NavBarItems.Add(ConfiguracoesInjecao);
            navBarGrpConfigMotor.NavBarItems.Add(ConfiguracoesIgnicao);

            // Sensors-and-calibration group, coloured LightSalmon. It has six direct items, and
            // ConfiguracoesSensorVelocidade gets one nested child below.
            var navBarGrpConfigSistema = new NavBarGrpViewModel(
                "Resources/Imagens/config_inj_ing.png",
                MainWindowStrings.SensoresECalibracoesLabel, Colors.LightSalmon);

            var configEntradas = new NavBarItemViewModel<FuncoesEntradasViewModel>
            {
                Label = FuncoesEntradasSaidasStrings.ConfiguracoesEntradasLabel,
                HeaderBackground = Colors.LightSalmon
            };

            FuncoesEntradas = configEntradas;

            var configCAN = new NavBarItemViewModel<ConfiguracoesCanViewModel>
            {
                Label = MainWindowStrings.PainelCanStrings,
                HeaderBackground = Colors.LightSalmon
            };

            ConfiguracoesCan = configCAN;

            var configSensorVelocidade = new NavBarItemViewModel<ConfiguracoesSensorVelocidadeViewModel>
            {
                Label = MainWindowStrings.ConfiguracoesSensorVelocidade,
                HeaderBackground = Colors.LightSalmon
            };

            ConfiguracoesSensorVelocidade = configSensorVelocidade;

            var configSaidas = new NavBarItemViewModel<FuncoesSaidasViewModel>
            {
                Label = FuncoesEntradasSaidasStrings.ConfiguracoesSaidasLabel,
                HeaderBackground = Colors.LightSalmon
            };

            FuncoesSaidas = configSaidas;

            var calibAtuadores = new NavBarItemViewModel<CalibracaoAtuadoresViewModel>(AlmetoDevice.Advanced)
            {
                Label = CalibracaoAtuadoresStrings.Header,
                HeaderBackground = Colors.LightSalmon
            };

            CalibracaoAtuadores = calibAtuadores;

            // SchemaIO uses its own SchemaIONavBarItemViewModel type instead of the generic
            // NavBarItemViewModel<T>, but it is set up with the same Label and HeaderBackground
            // pattern.
            var schemaIO = new SchemaIONavBarItemViewModel
            {
                Label = MainWindowStrings.SchemaIOViewTitle,
                HeaderBackground = Colors.LightSalmon
            };

            SchemaIO = schemaIO;

            navBarGrpConfigSistema.NavBarItems.Add(FuncoesEntradas);
            navBarGrpConfigSistema.NavBarItems.Add(ConfiguracoesCan);
            navBarGrpConfigSistema.NavBarItems.Add(ConfiguracoesSensorVelocidade);
            navBarGrpConfigSistema.NavBarItems.Add(FuncoesSaidas);
            navBarGrpConfigSistema.NavBarItems.Add(CalibracaoAtuadores);
            navBarGrpConfigSistema.NavBarItems.Add(SchemaIO);

            // Created after the group was filled. Because it goes into
            // ConfiguracoesSensorVelocidade's own children and not into the group, the group's
            // order is unaffected.
            var advancedConfigsSensorVel = new NavBarItemViewModel<ConfigAvancadaSensorVelViewModel>(AlmetoDevice.Advanced)
            {
                Label = ConfiguracoesSensorVelocidadeStrings.AdvancedConfigsLabel,
                HeaderBackground = Colors.LightSalmon
            };

            ConfiguracoesAvancadasSensorVelocidade = advancedConfigsSensorVel;

            ConfiguracoesSensorVelocidade.NavBarItems.Add(ConfiguracoesAvancadasSensorVelocidade);

            // Group order in the menu follows this array: injection, ignition, complementary,
            // drag-race, check control, engine configuration, and sensors and calibration last.
            NavBar.AddMany(new[] { navBarGrpMapasInjecao, navBarGrpIgnicao, navBarGrpComplementares, navBarGrpArrancada, navBarGrpCheckControl, navBarGrpConfigMotor, navBarGrpConfigSistema });

            // Freeze comes after every Add in this constructor, including all nested children, so
            // the frozen tree contains the whole menu built above.
            NavBar.Freeze();
            //CONFIGURANDO_COMMANDS
            ReceberMapaCommand =
                new AsyncDelegateWithParameterCommand<byte?, int, SFI>(ReceberMapa, CanReceberMapa, null, OnReceberMapa, OnReceberMapaError);
            // For both map-transfer commands, the third constructor argument is null.
            // InvertMapLines, ParametersToDefault and NovoMapa use that slot for their ...Progress
            // methods. ReceberMapaCommand also carries SFI as a third type argument, the same
            // result type as AbrirMapaCommand, which EnviarMapaCommand lacks.
            EnviarMapaCommand =
                new AsyncDelegateWithParameterCommand<byte?, int>(EnviarMapa, CanEnviarMapa, null, OnEnviarMapa, OnEnviarMapaError);
            // Prism's DelegateCommand<T> rejects non-nullable value types for T in its
            // constructor. That is why this command uses bool? and TrocarMapaAtivoCommand uses
            // byte?.
            AtivarTempoRealCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand<bool?>(AtivarTempoReal, CanAtivarTempoReal);
            // Each parameterless Prism command pairs an action with its own Can... method. Prism
            // calls that method whenever WPF asks CanExecute, and raises CanExecuteChanged when
            // RaiseCanExecuteChanged is called.
            SalvarAlteracoesTempoRealCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(SalvarAlteracoesTempoReal, CanSalvarAlteracoesTempoReal);
            SendDelayedTempoRealRequestsCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(SendDelayedTempoRealRequests, CanSendDelayedTempoRealRequests);
            CalibrarPedalCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(CalibrarPedal, CanCalibrarPedal);
            CalibrarPontoCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(CalibrarPonto, CanCalibrarPonto);
            CalibrarBorboletaCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(CalibrarBorboleta, CanCalibrarBorboleta);
            // ToDefaultCommand and ParametersToDefaultCommand have the same
            // AsyncDelegateCommand<int, bool> shape. Only ParametersToDefault supplies a progress
            // method; this one passes null.
            ToDefaultCommand =
                new AsyncDelegateCommand<int, bool>(ToDefault, CanToDefault, null, OnToDefaultFinish, OnToDefaultError);
            PegarTabelasCorrecaoSondaCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(PegarTabelasCorrecaoSonda,
                    CanPegarTabelasCorrecaoSonda);
            // Typed on object, so any command parameter from the view, including null, reaches
            // ConfigurarEscalas and CanConfigurarEscalas unconverted.
            ConfigurarEscalasCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand<object>(ConfigurarEscalas,
                    CanConfigurarEscalas);
            // Automapeamento has finish and error methods but passes null for the progress slot.
            AutomapeamentoCommand =
                new AsyncDelegateCommand<int>(Automapeamento,
                    CanAutomapeamento, null, OnAutomapeamentoFinished, OnAutomapeamentoError);

            CanConfigCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(CanConfig,
                    CanCanConfig);

            // The two MotorPasso commands each have their own availability method, so one
            // direction can be disabled while the other remains available.
            MotorPassoAvancarCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(MotorPassoAvancar,
                    CanMotorPassoAvancar);
            MotorPassoRetrocederCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand(MotorPassoRetroceder,
                    CanMotorPassoRetroceder);
            TrocarMapaAtivoCommand =
                new Microsoft.Practices.Prism.Commands.DelegateCommand<byte?>(TrocarMapaAtivo, CanTrocarMapaAtivo);
            // Written without a namespace, so DelegateCommand resolves through the Almeto.Mvvm
            // import. That is also why the Prism commands in this constructor are spelled with
            // their full namespace.
            CalibrarEntradaCommand = new Almeto.Mvvm.DelegateCommand<FuncaoEntradaSetupViewModel>(CalibrarEntrada, CanCalibrarEntrada);

            // Takes a bool? parameter and, like ParametersToDefault and NovoMapa, supplies a
            // progress method in the third argument.
            InvertMapLinesCommand = new AsyncDelegateWithParameterCommand<bool?, int>(InvertMapLines, CanInvertMapLines, OnInvertMapLinesProgress, OnInvertMapLinesFinish, OnInvertMapLinesError); 

            ParametersToDefaultCommand = new AsyncDelegateCommand<int, bool>(ParametersToDefault, CanParametersToDefault,
                OnParametersToDefaultProgress, OnParametersToDefaultFinish, OnParametersToDefaultError);
            CalibrarMapCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(CalibrarMap, CanCalibrarMap);
            CalibrarSondaCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(CalibrarSonda, CanCalibrarSonda);

            // RequerySuggested is a static WPF event, raised when WPF decides command availability
            // may have changed, for example after focus or input changes. Prism's DelegateCommand
            // raises CanExecuteChanged only through RaiseCanExecuteChanged, not from this event,
            // so any refresh on these signals has to come from this handler.
            CommandManager.RequerySuggested += CommandManagerRequerySuggested;

            // INTERACTION REQUESTS

            CalibrarTpsInteractionRequest = new InteractionRequest<CalibracaoTpsViewModel>();
            // Each Prism InteractionRequest<T>, together with CalibrarTpsInteractionRequest above,
            // raises its Raised event when Raise is called with a T. Views subscribed through
            // interaction triggers show the matching dialog. Each request is created once, so
            // views bind to the same instance for the whole life of this object.
            CalibrarPontoInteractionRequest = new InteractionRequest<CalibracaoPonto.CalibracaoPontoViewModel>();
            CalibrarBorboletaInteraciontRequest = new InteractionRequest<CalibracaoBorboleta.CalibracaoBorboletaViewModel>();
            PegarTabelasCorrecaoSondaInteractionRequest = new InteractionRequest<TabelaCorrecaoSonda.TabelaCorrecaoSondaViewModel>();
            ConfigurarEscalasInteractionRequest = new InteractionRequest<ConfigEscalasViewModel>();
            SelecaoMapaInteractionRequest = new InteractionRequest<SelecaoMapaViewModel>();
            SondaWindowInteractionRequest = new InteractionRequest<SondaWindowViewModel>();
            AutomapeamentoInteractionRequest = new InteractionRequest<AutomapeamentoViewModel>();
            CalibrarEntradaInteractionRequest = new InteractionRequest<CalibracaoEntrada.CalibracaoEntradaViewModel>();
            CalibrarEgsInteractionRequest = new InteractionRequest<CalibracaoEgs.CalibracaoEgsViewModel>();
            PasswordRequestInteractionRequest = new InteractionRequest<PasswordRequestViewModel>();
            NewMapWizardInteractionRequest = new InteractionRequest<SFIWizard>();
            CalibrarMapInteractionRequest = new InteractionRequest<CalibracaoMap.CalibracaoMapViewModel>();
            CalibrarSondaInteractionRequest = new InteractionRequest<CalibracaoSonda.CalibracaoSondaViewModel>();
            CanConfigInteracionRequest = new InteractionRequest<CanConfig.CanConfigViewModel>();

            // New item Map

            NovoMapaCommand = new AsyncDelegateCommand<int>(NovoMapa, CanNovoMapa, OnNovoMapaProgress, OnNovoMapaFinish, OnNovoMapaError);
            // AbrirMapaCommand passes null where the other commands pass their Can... method. It
            // takes a string parameter and, like ReceberMapa, has SFI as its result type argument.
            // NovoMapaCommand, just above, supplies all of its progress, finish and error methods.
            AbrirMapaCommand = new AsyncDelegateWithParameterCommand<string, int, SFI>(AbrirMapa,null, null, OnAbrirMapa, OnAbrirMapaError);
            // Save and SaveAs share OnSaveFinish and OnSaveError, so completion and failure are
            // handled the same way for both.
            SaveCommand = new AsyncDelegateCommand<int>(Save, CanSave, null, OnSaveFinish, OnSaveError);
            SaveAsCommand = new AsyncDelegateCommand<int>(SaveAs, CanSaveAs, null, OnSaveFinish, OnSaveError);
            UpdateMapCommand = new Microsoft.Practices.Prism.Commands.DelegateCommand(CoverterMap, CanUpdateMap);

            // Subscribed only after every command and interaction request is assigned, so either
            // handler finds them set however soon it is raised. As ordinary events on the
            // factory's Instance, these subscriptions keep this object reachable from it until
            // they are removed.
            DeviceEFIServiceFactory.Instance.ServiceAvailable += OnServiceAvailable;
            DeviceEFIServiceFactory.Instance.ServiceUnavailable += OnServiceUnavailable;

            // Observes InjecaoCompletaSettings.Default. The observer is kept in a field so it
            // stays reachable for as long as this view model does.
            _settingsObserver = new PropertyObserver<InjecaoCompletaSettings>(InjecaoCompletaSettings.Default);
            // Two settings are watched, each with its own handler: MapasInjecaoViewMode and
            // InvertedMapLines. Changes to other settings reach neither handler.
            _settingsObserver.RegisterHandler(n => n.MapasInjecaoViewMode, OnMapasInjecaoViewModeChanged);
            _settingsObserver.RegisterHandler(n => n.InvertedMapLines, OnInvertedMapLinesChanged);

            // Created last, after NavBar has been filled and frozen, so the bridge links
            // CurrentItem to the selection of the finished tree. The lambdas name the two
            // properties rather than read their values once.
            _currentItemBridge = PropertyBridgeFactory.CreatePropertyBridge<AjusteContentViewModel, NavBarItemViewModel>(
              this, () => CurrentItem, () => NavBar.CurrentItem, true);
        }
        #endregion
    }
}
