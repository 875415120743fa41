/*
 * Builds and maintains the editing side of a loaded SFI map. UpdateMapaEfi either copies a new SFI
 * into the current one during real time, or rebuilds everything: scales, the content view model of
 * every navigation item, and property observers. Those observers keep each item's IsActive in step
 * with the injection and ignition modes and with the chosen output functions. Every map view model
 * passes through Mapa<T> into _mapasViewModels, so bulk operations such as row inversion and
 * min/max checks reach them all. The remaining static helpers copy or scale map cells and copy
 * single parameter groups between two SFIs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;
using Almeto.Mvvm;
using InjecaoCompleta.Alertas;
using InjecaoCompleta.Arrancada;
using InjecaoCompleta.AtuadorFord;
using InjecaoCompleta.AuxPartida;
using InjecaoCompleta.CalAtuadores;
using InjecaoCompleta.ComandoVar;
using InjecaoCompleta.Common;
using InjecaoCompleta.ConfigCan;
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
using InjecaoCompleta.SaidaTemp;
using InjecaoCompleta.Settings;
using InjecaoCompleta.ShiftLight;

namespace InjecaoCompleta
{
    public partial class AjusteContentViewModel
    {
        /// <summary>
        /// Filled only by Mapa&lt;T&gt; and cleared at the start of CreateContents, so it holds the
        /// map view models of the current SFI. These include view models not shown directly as item
        /// content, such as the ones wrapped by the simplified point views and the per-cylinder
        /// quick-adjust maps.
        /// </summary>
        private readonly List<IMapaViewModel> _mapasViewModels = new List<IMapaViewModel>();

        /// <summary>
        /// Real-time mode with a different SFI arriving keeps the current object graph and
        /// overwrites its values, so existing view models and observers stay bound; delayed
        /// real-time requests are then sent. Every other case rebuilds the editor around the new
        /// SFI.
        /// </summary>
        private void UpdateMapaEfi(SFI sfi)
        {
            if (MapaSFI != null && IsTempoRealAtivo && MapaSFI != sfi)
            {
                CopyMapaEfi(sfi);
                Executar(DeviceEFIService.SendDelayedTempoRealRequests);
                return;
            }

            // Handlers on the old model's objects are removed before MapaSFI changes, so they
            // cannot fire into the new state.
            ClearObservers();
            MapaSFI = sfi;
            ModelViewModel.VersaoModulo = sfi.VersaoModulo;

            // Contents must exist before observers, because CreateObservers reads
            // FuncoesEntradas.Content.
            CreateEscalas(sfi);
            CreateContents(sfi);
            CreateObservers(sfi);

            NavBar.UpdateAvailability(sfi.VersaoModulo, sfi.Modulo);
            // Observers react only to later changes, so the mode and output handlers are run once
            // by hand here. AnalyzeFuncoesSaida ends by calling OnModoInjecaoChanged again with a
            // freshly built choice cache, and that second call sets the final injection slot
            // flags.
            OnModoInjecaoChanged(sfi.ConfiguracoesInjecao);
            OnModoIgnicaoChanged(sfi.ConfiguracoesIgnicao);
            AnalyzeFuncoesSaida();
            OnMapasInjecaoViewModeChanged(InjecaoCompletaSettings.Default);
            // The view models were just created, so the saved inverted-lines setting is reapplied
            // to each of them.
            if (InjecaoCompletaSettings.Default.InvertedMapLines)
            {
                _mapasViewModels.ForEach(n => n.InverterLinhas());
            }
            // When the previous item is missing or hidden for the new module, the first visible
            // item is selected. If none is visible, the selection becomes null.
            if (CurrentItem == null || !CurrentItem.IsVisible)
            {
                NavBar.CurrentItem = NavBar.AllItems.FirstOrDefault(n => n.IsVisible);
            }
            _acompanhados.Clear();
            AcompanharAlteracoes(sfi);
            // Change tracking restarts on the new SFI, and the changed flag is reset, so a freshly
            // loaded map does not count as modified.
            _mapaChanged = false;
            RefreshCommands();
        }

        private void CreateEscalas(SFI sfi)
        {
            // Temperature bounds of -50 and 300 are passed through the settings' GetTemperature
            // before use as limits.
            var temperaturaMinima = InjecaoCompletaSettings.Default.GetTemperature(-50);
            var temperaturaMaxima = InjecaoCompletaSettings.Default.GetTemperature(300);

            // Most scales are taken from an existing map: Cargas reads the load columns of its
            // first row, and Linhas reads its row axis. TPS is bounded to 0..100 and the nitro
            // load to the full ushort range.
            _escalaRpm = new EscalaRPM(Cargas(sfi.CorrecaoInjecaoRPM));
            _escalaTps = new Escala<TPS>(Cargas(sfi.CorrecaoInjecaoTPS), 0, 100);
            _escalaMap = new EscalaMAP(Cargas(sfi.CorrecaoInjecaoMAP));
            _escalaTemperatura = new Escala<Temperatura>(Cargas(sfi.MapaInjecaoTemperaturaMotor), temperaturaMinima, temperaturaMaxima);

            _escalaRpmDefasagem = new EscalaRPM(Linhas(sfi.MapaDefasagemMap));
            _escalaMapDefasagem = new EscalaMAP(Cargas(sfi.MapaDefasagemMap));
            _escalaTpsDefasagem = new Escala<TPS>(Cargas(sfi.MapaDefasagemTps), 0, 100);

            _escalaRpmCorrecaoInjecaoNitro = new EscalaRPM(Linhas(sfi.CorrecaoInjecaoNitro));
            _escalaCargaCorrecaoInjecaoNitro = new Escala<CargaCorrecaoNitro>(Cargas(sfi.CorrecaoInjecaoNitro), ushort.MinValue, ushort.MaxValue);

            _escalaRpmMapaPonto2Step = new EscalaRPM(Linhas(sfi.MapaPonto2Step));
            _escalaMapMapaPonto2Step = new EscalaMAP(Cargas(sfi.MapaPonto2Step));

            _escalaRpmMapaCtrlContraPressao = new EscalaRPM(Linhas(sfi.ControleContraPressao.Mapa));
            _escalaMapMapaCtrlContraPressao = new EscalaMAP(Cargas(sfi.ControleContraPressao.Mapa));
        }

        private void CreateContents(SFI sfi)
        {
            // Cleared first so reloading does not keep the previous SFI's map view models.
            _mapasViewModels.Clear();

            // The loop runs over the navigation slots, not over the SFI's collections. A slot past
            // the end of the collection gets null content, which later keeps it inactive.
            for (var i = 0; i < MapasInjecaoMAP.Length; i++)
            {
                MapasInjecaoMAP[i].Content = i < sfi.MapaInjecaoMAPCollection.Count
                    ? Mapa(new MapaCompletoMAPWithGraphViewModel(sfi.MapaInjecaoMAPCollection[i], sfi.ConfiguracoesInjecao))
                    : null;
                MapasInjecaoTPS[i].Content = i < sfi.MapaInjecaoTPSCollection.Count
                    ? Mapa(new MapaCompletoTPSWithGraphViewModel(sfi.MapaInjecaoTPSCollection[i], sfi.ConfiguracoesInjecao))
                    : null;
            }
            CorrecaoInjecaoTPS.Content = Mapa(new MapaCorrecaoTPSViewModel(sfi.CorrecaoInjecaoTPS));
            CorrecaoInjecaoMAP.Content = Mapa(new MapaCorrecaoMAPViewModel(sfi.CorrecaoInjecaoMAP));
            CorrecaoInjecaoRPM.Content = Mapa(new MapaCorrecaoRPMViewModel(sfi.CorrecaoInjecaoRPM));
            AjusteRapidoInjecaoTotal.Content = new CorrecaoDecimalViewModel(sfi.AjusteRapidoInjecaoTotal);
            MapaSondaMAP.Content = Mapa(new MapaSondaMAPViewModel(sfi.MapaSondaMAP));
            MapaSondaTPS.Content = Mapa(new MapaSondaTPSViewModel(sfi.MapaSondaTPS));
            ConfigAvancadaSondaMap.Content = new SondaConfigAvancada.SondaConfigAvancadaViewModel(sfi.PidSonda, sfi.CorrecaoIndividualSonda);
            // The MAP and TPS probe items share one view model instance, so an edit made in one
            // shows in the other.
            ConfigAvancadaSondaTps.Content = ConfigAvancadaSondaMap.Content;
            InjecaoRapida.Content = new InjecaoRapidaViewModel(sfi.InjecaoRapida);
            InjecaoRapidaV2.Content = new InjecaoRapidaV2ViewModel(sfi.InjecaoRapidaV2);
            DebitoCombustivel.Content = new DebitoCombustivelViewModel(sfi.DebitoCombustivel);
            MapaInjecaoTemperaturaMotor.Content = Mapa(new MapaCorrecaoTemperaturaViewModel(sfi.MapaInjecaoTemperaturaMotor));
            MapaInjecaoTemperaturaAr.Content = Mapa(new MapaCorrecaoTemperaturaViewModel(sfi.MapaInjecaoTemperaturaAr));
            CorrecaoInjecaoBateria.Content = Mapa(new MapaCorrecaoBateriaViewModel(sfi.CorrecaoInjecaoBateria));
            MapaInjecaoPartidaTemperatura.Content = Mapa(new MapaInjecaoPartidaTemperaturaViewModel(sfi.MapaInjecaoPartidaTemperatura, sfi.ConfiguracoesInjecao));
            CorrecaoInjecaoAposPartida.Content = new CorrecaoInjecaoAposPartidaViewModel(sfi.CorrecaoInjecaoAposPartida);
            MapaAnguloInjecaoRPM.Content = Mapa(new MapaAnguloInjecaoRPMViewModel(sfi.MapaAnguloInjecaoRPM));
            AjusteRapidoInjecaoCilindro.Content = new MapaAjusteRapidoInjecaoCollectionViewModel(sfi.AjusteRapidoInjecaoCilindro);
            // The collection view model is not itself registered, so each per-cylinder map inside
            // it is registered one by one.
            foreach (var item in AjusteRapidoInjecaoCilindro.Content.Mapas)
            {
                Mapa(item.Mapa);
            }

            MapaPontoMAP.Content = Mapa(new MapaCompletoPontoMAPViewModel(sfi.MapaPontoMAP));
            MapaPontoTPS.Content = Mapa(new MapaCompletoPontoTPSViewModel(sfi.MapaPontoTPS));
            // Each simplified view wraps a second complete-map view model over the same point map.
            // That inner one is registered too, so bulk operations reach both views.
            MapaSimplificadoPontoMAP.Content = new MapaSimplificadoPontoViewModel(Mapa(new MapaCompletoPontoMAPViewModel(sfi.MapaPontoMAP)));
            MapaSimplificadoPontoTPS.Content = new MapaSimplificadoPontoViewModel(Mapa(new MapaCompletoPontoTPSViewModel(sfi.MapaPontoTPS)));
            AjusteRapidoIgnicaoTotal.Content = sfi.AjusteRapidoIgnicaoTotal;
            CorrecaoPontoTPS.Content = Mapa(new MapaIgnicaoTPSViewModel(sfi.CorrecaoPontoTPS));
            CorrecaoPontoMAP.Content = Mapa(new MapaIgnicaoMAPViewModel(sfi.CorrecaoPontoMAP));
            MapaPontoTemperaturaMotor.Content = Mapa(new MapaIgnicaoTemperaturaViewModel(sfi.MapaPontoTemperaturaMotor));
            MapaPontoTemperaturaAr.Content = Mapa(new MapaIgnicaoTemperaturaViewModel(sfi.MapaPontoTemperaturaAr));
            AjusteRapidoIgnicaoCilindro.Content = new MapaAjusteRapidoIgnicaoCollectionViewModel(sfi.AjusteRapidoIgnicaoCilindro);
            foreach (var item in AjusteRapidoIgnicaoCilindro.Content.Mapas)
            {
                Mapa(item.Mapa);
            }
            MapaPontoPartidaTemperatura.Content = Mapa(new MapaIgnicaoTemperaturaViewModel(sfi.MapaPontoPartidaTemperatura));
            MapaPontoLenta.Content = Mapa(new MapaIgnicaoLentaViewModel(sfi.MapaPontoLenta));
            // The phase-shift maps reuse the complete point-map view model types.
            MapaDefasagemTPS.Content = Mapa(new MapaCompletoPontoTPSViewModel(sfi.MapaDefasagemTps));
            MapaDefasagemMAP.Content = Mapa(new MapaCompletoPontoMAPViewModel(sfi.MapaDefasagemMap));

            ComandoVariavelPwm.Content = new ComandoVariavelPwmContentViewModel(sfi.ComandoVariavel);
            // PWM slots show injection maps starting at IndicePwm: slot 0 shows map 2 and slot 1
            // shows map 3. Map 3 is also IndiceNitroPwm, so the nitro PWM item edits the same
            // model as PWM slot 1.
            for (var i = 0; i < MapasComandoVariavelPwmMap.Length; i++)
            {
                MapasComandoVariavelPwmMap[i].Content = IndicePwm + i < sfi.MapaInjecaoMAPCollection.Count
                    ? Mapa(new MapaPWMMAPViewModel(sfi.MapaInjecaoMAPCollection[IndicePwm + i]))
                    : null;
                MapasComandoVariavelPwmTps[i].Content = IndicePwm + i < sfi.MapaInjecaoTPSCollection.Count
                    ? Mapa(new MapaPWMTPSViewModel(sfi.MapaInjecaoTPSCollection[IndicePwm + i]))
                    : null;
            }
            DataloggerConfig.Content = new DataloggerConfigsViewModel(sfi.DataloggerConfig);
            AuxiliarPartida.Content = new AuxiliarPartidaViewModel(sfi.AuxiliarPartida);
            BorboletaMarchaLenta.Content = new BorboletaContentViewModel(sfi.BorboletaConfiguracoesGerais, sfi.BorboletaMarchaLenta);
            // The pedal TPS and idle maps live inside the throttle view model and are registered
            // separately.
            Mapa(BorboletaMarchaLenta.Content.BorboletaConfiguracoesGerais.MapaPedalTPS);
            Mapa(BorboletaMarchaLenta.Content.BorboletaMarchaLenta.MapaLenta);
            Eletroventilador.Content = new EletroventiladorViewModel(sfi.Eletroventilador);
            ComandoVariavel.Content = new ComandoVariavelViewModel(sfi.ComandoVariavel);
            AcionamentoMAP.Content = new AcionamentoMAPViewModel(sfi.AcionamentoMAP);
            LimitadorRotacao.Content = new LimitadorRotacaoViewModel(sfi.LimitadorRotacao);
            Booster.Content = new BoosterViewModel(sfi.Booster);
            AntiLag.Content = new AntiLagViewModel(sfi.AntiLag);
            ShiftLightControl.Content = new ShiftLightControlViewModel(sfi.ShiftLightControl);
            Nitro.Content = new NitroViewModel(sfi.Nitro);
            NitroPwm.Content = new NitroPwmConfigViewModel(sfi.NitroPwmConfig);
            MapaNitroPwmMap.Content = IndiceNitroPwm < sfi.MapaInjecaoMAPCollection.Count
                ? Mapa(new MapaPWMMAPViewModel(sfi.MapaInjecaoMAPCollection[IndiceNitroPwm]))
                : null;
            MapaNitroPwmTps.Content = IndiceNitroPwm < sfi.MapaInjecaoTPSCollection.Count
                ? Mapa(new MapaPWMTPSViewModel(sfi.MapaInjecaoTPSCollection[IndiceNitroPwm]))
                : null;
            MapaNitroCorrecaoInjecao.Content = Mapa(new MapaCorrecaoInjecaoNitro(sfi.CorrecaoInjecaoNitro));
            CorteDesaceleracao.Content = new CorteDesaceleracaoViewModel(sfi.CorteDesaceleracao);
            AtuadorFordV8.Content = new AtuadorFordV8ViewModel(sfi.AtuadorFordV8);
            StartStop.Content = new FuncaoStartStopViewModel(sfi.StartStop);

            CorteAquecimento.Content = new CorteAquecimentoViewModel(sfi.CorteAquecimento);
            ThreeStep.Content = new ThreeStepViewModel(sfi.ThreeStep);
            CorteArrancada.Content = new CorteArrancadaViewModel(sfi.CorteArrancada);
            MapaPonto2Step.Content = Mapa(new MapaCompletoPontoMAPViewModel(sfi.MapaPonto2Step));
            ControleRotacao.Content = new ControleRotacaoViewModel(sfi.ControleRotacao);
            ControleVelocidade.Content = new ControleVelocidadeViewModel(sfi.ControleVelocidade);
            ControleTracaoPonto.Content = new ControleTracaoPontoViewModel(sfi.ControleTracaoPonto);
            CorrecaoAposTwoStep.Content = new CorrecaoAposTwoStepViewModel(sfi.CorrecaoAposTwoStep);
            CorteSegurancaAposTwoStep.Content = new CorteSegurancaAposTwoStepViewModel(sfi.CorteSegurancaAposTwoStep);
            Egs.Content = new EgsViewModel(sfi.Egs);
            Ebc.Content = new ControleBoosterViewModel(sfi.Ebc);
            ControleContraPressao.Content = new CtrlContraPressao.ControleContraPressaoViewModel(sfi.ControleContraPressao);
            // The backpressure control map is reached through the content view model and
            // registered after it is created.
            Mapa(ControleContraPressao.Content.Mapa);
            SaidaTemporizada.Content = new SaidaTemporizadaViewModel(sfi.SaidaTemporizada);
            // These three items are built from sub-objects of sfi.Ebc rather than from top-level
            // SFI fields.
            AcionamentoParaquedas.Content = new AcionamentoParaquedasViewModel(sfi.Ebc.AcionamentoParaquedas);
            ControlePressaoTracao.Content = new ControlePressaoTracaoViewModel(sfi.Ebc.ControlePressaoTracao);
            ControleFreio.Content = new ControleFreioViewModel(sfi.Ebc.ControleFreio);
            ControleAlinhamento.Content = new CtrlAlinham.ControleAlinhamentoViewModel(sfi.CtrlAlinhamento);

            CheckControl.Content = new CheckControlViewModel(sfi.CheckControl);
            ConfiguracoesInjecao.Content = new ConfiguracoesInjecaoViewModel(sfi.ConfiguracoesInjecao);
            ConfiguracoesIgnicao.Content = new ConfiguracoesIgnicaoViewModel(sfi.ConfiguracoesIgnicao);

            FuncoesEntradas.Content = new FuncoesEntradasViewModel(sfi.FuncoesEntrada, sfi.TabelasSensoresTemperatura);
            // Each input setup gets a calibrate command that passes that setup to
            // CalibrarEntradaCommand and to CanCalibrarEntrada.
            foreach (var entrada in FuncoesEntradas.Content.FuncoesEntrada)
            {
                var setup = entrada;
                setup.CalibrarCommand = new DelegateCommand(() => CalibrarEntradaCommand.Execute(setup), () => CanCalibrarEntrada(setup));
            }
            ConfiguracoesCan.Content = new ConfiguracoesCanViewModel(sfi.ConfiguracoesCan);
            ConfiguracoesSensorVelocidade.Content = new ConfiguracoesSensorVelocidadeViewModel(sfi.ConfiguracoesSensorVelocidade);
            ConfiguracoesAvancadasSensorVelocidade.Content = new ConfigAvancadaSensorVelViewModel(sfi.ConfiguracoesSensorVelocidade);
            FuncoesSaidas.Content = new FuncoesSaidasViewModel(sfi.FuncoesSaida);
            CalibracaoAtuadores.Content = new CalibracaoAtuadoresViewModel(sfi.Ebc.CalibracaoAtuadores);
        }

        /// <summary>
        /// Index in the injection map collections of the first map that can act as a
        /// variable-command PWM map; PWM1 uses 2 and PWM2 uses 3.
        /// </summary>
        private const int IndicePwm = 2;

        /// <summary>
        /// Equals IndicePwm + 1, so injection map 3 serves either PWM2 or nitro PWM.
        /// </summary>
        private const int IndiceNitroPwm = 3;

        /// <summary>
        /// Registers the map view model for bulk operations and returns it unchanged, so creation
        /// and registration fit in one expression.
        /// </summary>
        private T Mapa<T>(T mapa)
            where T : IMapaViewModel
        {
            _mapasViewModels.Add(mapa);
            return mapa;
        }

        /// <summary>
        /// Each observer routes a property change to the handler that recomputes what depends on
        /// it. Module changes go to OnModuloChanged, injection and ignition settings go to the mode
        /// handlers, load types and output choices go to AnalyzeFuncoesSaida, and idle stepper mode
        /// goes to RefreshCommands. The collection observers attach an observer per item.
        /// </summary>
        private void CreateObservers(SFI sfi)
        {
            _mapaSfiObserver = new PropertyObserver<SFI>(sfi)
                .RegisterHandler(n => n.VersaoModulo, n => OnModuloChanged())
                .RegisterHandler(n => n.Modulo, n => OnModuloChanged());
            _configuracoesInjecaoObserver = new PropertyObserver<ConfiguracoesInjecao>(sfi.ConfiguracoesInjecao)
                .RegisterHandler(n => n.TipoInjecaoMotor, OnModoInjecaoChanged)
                .RegisterHandler(n => n.ModoInjecao, OnModoInjecaoChanged);
            _configuracoesIgnicaoObserver = new PropertyObserver<ConfiguracoesIgnicao>(sfi.ConfiguracoesIgnicao)
                .RegisterHandler(n => n.TipoMapaIgnicao, OnModoIgnicaoChanged)
                .RegisterHandler(n => n.TipoMotor, OnModoIgnicaoChanged);
            _corteArrancadaObserver = new PropertyObserver<CorteArrancada>(sfi.CorteArrancada)
                .RegisterHandler(n => n.ModoAvancado, n => AnalyzeFuncoesSaida());
            // Watches only the MAP probe's SensorSonda, which is the same object
            // AnalyzeFuncoesSaida reads to choose between the MAP and TPS probe maps.
            _sensorSondaObserver = new PropertyObserver<SensorSonda>(sfi.MapaSondaMAP.SensorSonda)
                .RegisterHandler(n => n.CargaMapa, n => AnalyzeFuncoesSaida());
            _marchaLentaObserver = new PropertyObserver<MarchaLenta>(sfi.ControleMarchaLenta)
                .RegisterHandler(n => n.MotorPassoModoFuncionamento, n => RefreshCommands());
            _nitroPwmConfigObserver = new PropertyObserver<NitroPwmConfig>(sfi.NitroPwmConfig)
                .RegisterHandler(n => n.CargaMapa, n => AnalyzeFuncoesSaida());
            _comandoVariavelObserver = new PropertyObserver<ComandoVariavel>(sfi.ComandoVariavel)
                .RegisterHandler(n => n.CargaMapa, n => AnalyzeFuncoesSaida());
            _selecaoMapaSuplementarObserver = new PropertyObserver<SelecaoMapaField>(sfi.ConfiguracoesInjecao.SelecaoMapaSuplementar)
                .RegisterHandler(n => n.Value, n => OnModoInjecaoChanged(sfi.ConfiguracoesInjecao));
            _selecaoMapaItemObserver = new CollectionItemObserver<ObservableCollection<SelecaoMapaField>, SelecaoMapaField>(
                sfi.ConfiguracoesInjecao.SelecaoMapaInjecao,
                n => new PropertyObserver<SelecaoMapaField>(n).RegisterHandler(m => m.Value, m => OnModoInjecaoChanged(sfi.ConfiguracoesInjecao)));
            _funcoesSaidaObserver = new CollectionItemObserver<ObservableCollection<FuncaoSaida>, FuncaoSaida>(
                sfi.FuncoesSaida,
                n => new PropertyObserver<FuncaoSaida>(n).RegisterHandler(m => m.Choice, m => AnalyzeFuncoesSaida()));
            // Unlike the others, this observer watches view models (FuncoesEntradas.Content) and
            // refreshes an input's table when its choice changes.
            _funcoesEntradaObserver = new CollectionItemDeepObserver<ObservableCollection<FuncaoEntradaSetupViewModel>, FuncaoEntradaSetupViewModel>(
                FuncoesEntradas.Content.FuncoesEntrada)
                .AddListener(n => n.ModelObject.Choice, n => n.RefreshTable());
        }

        private void ClearObservers()
        {
            // The null-conditional calls cover the first load, when no observers exist yet.
            _mapaSfiObserver?.ClearHandlers();
            _configuracoesInjecaoObserver?.ClearHandlers();
            _configuracoesIgnicaoObserver?.ClearHandlers();
            _corteArrancadaObserver?.ClearHandlers();
            _sensorSondaObserver?.ClearHandlers();
            _marchaLentaObserver?.ClearHandlers();
            _nitroPwmConfigObserver?.ClearHandlers();
            _comandoVariavelObserver?.ClearHandlers();
            _selecaoMapaSuplementarObserver?.ClearHandlers();
            _selecaoMapaItemObserver?.ClearHandlers();
            _funcoesSaidaObserver?.ClearHandlers();
            _funcoesEntradaObserver?.ClearHandlers();
            _ignicaoAjusteRapidoBridges.Clear();
        }

        private void OnModuloChanged()
        {
            ModelViewModel.VersaoModulo = MapaSFI.VersaoModulo;
            NavBar.UpdateAvailability(MapaSFI.VersaoModulo, MapaSFI.Modulo);
            RefreshCommands();
        }

        private void OnModoInjecaoChanged(ConfiguracoesInjecao configuracoesInjecao)
        {
            // Returns early while _isCopyingMapaEfi is set, and when no configuration is passed,
            // as with MapaSFI?. before a map is loaded.
            if (_isCopyingMapaEfi || configuracoesInjecao == null)
            {
                return;
            }
            // Only AspiradoTps and Monoponto count as TPS. This field also chooses which maps
            // auto-mapping corrects.
            _isTps = configuracoesInjecao.TipoInjecaoMotor == TipoInjecaoMotor.AspiradoTps
                || configuracoesInjecao.TipoInjecaoMotor == TipoInjecaoMotor.Monoponto;
            for (var i = 0; i < MapasInjecaoTPS.Length; i++)
            {
                // A slot is active only for the matching load type, with content, and when not
                // used as a PWM map. For example, a MAP engine with PWM1 chosen hides injection
                // slot 2.
                MapasInjecaoTPS[i].IsActive = _isTps && MapasInjecaoTPS[i].Content != null && !IsMapaPwm(i);
                MapasInjecaoMAP[i].IsActive = !_isTps && MapasInjecaoMAP[i].Content != null && !IsMapaPwm(i);
            }
            // The ignition item flags also depend on _isTps, so they are refreshed too.
            OnModoIgnicaoChanged(MapaSFI?.ConfiguracoesIgnicao);
        }

        private void OnModoIgnicaoChanged(ConfiguracoesIgnicao configuracoesIgnicao)
        {
            if (_isCopyingMapaEfi || configuracoesIgnicao == null)
            {
                return;
            }
            // A TPS engine with a complete map shows only MapaPontoTPS; a MAP engine with a
            // simplified map shows only MapaSimplificadoPontoMAP. The phase-shift maps appear only
            // for rotary engines, again by load type.
            var completo = configuracoesIgnicao.TipoMapaIgnicao == TipoMapa.Completo;
            MapaPontoTPS.IsActive = _isTps && completo;
            MapaPontoMAP.IsActive = !_isTps && completo;
            MapaSimplificadoPontoTPS.IsActive = _isTps && !completo;
            MapaSimplificadoPontoMAP.IsActive = !_isTps && !completo;
            var rotativo = configuracoesIgnicao.TipoMotor == TipoMotor.Rotativo;
            MapaDefasagemTPS.IsActive = rotativo && _isTps;
            MapaDefasagemMAP.IsActive = rotativo && !_isTps;
        }

        private void AnalyzeFuncoesSaida()
        {
            if (_isCopyingMapaEfi || MapaSFI == null)
            {
                return;
            }
            // Rebuilt from the current choices, keyed by each output object, and read afterwards
            // by IsMapaPwm.
            _funcoesSaidasChoiceCache.Clear();
            foreach (var funcaoSaida in MapaSFI.FuncoesSaida)
            {
                _funcoesSaidasChoiceCache[funcaoSaida] = funcaoSaida.Choice;
            }
            // A set of chosen options: an option picked on several outputs counts once.
            var funcoes = new HashSet<FuncaoSaidaOption>(_funcoesSaidasChoiceCache.Values);

            var pwmPorMap = MapaSFI.ComandoVariavel.CargaMapa == TipoCarga.MAP;
            // A PWM slot shows only if its function is chosen on some output, using the load type
            // set in ComandoVariavel and only when the slot has content.
            var pwm = new[] { funcoes.Contains(FuncaoSaidaOption.ComandoVariavelPwm1), funcoes.Contains(FuncaoSaidaOption.ComandoVariavelPwm2) };
            for (var i = 0; i < pwm.Length; i++)
            {
                MapasComandoVariavelPwmMap[i].IsActive = pwm[i] && pwmPorMap && MapasComandoVariavelPwmMap[i].Content != null;
                MapasComandoVariavelPwmTps[i].IsActive = pwm[i] && !pwmPorMap && MapasComandoVariavelPwmTps[i].Content != null;
            }
            var nitroPwm = funcoes.Contains(FuncaoSaidaOption.NitroPwm);
            var nitroPorMap = MapaSFI.NitroPwmConfig.CargaMapa == TipoCarga.MAP;
            MapaNitroPwmMap.IsActive = nitroPwm && nitroPorMap && MapaNitroPwmMap.Content != null;
            MapaNitroPwmTps.IsActive = nitroPwm && !nitroPorMap && MapaNitroPwmTps.Content != null;

            // The probe map follows the probe's own load setting, independent of the injection
            // load type.
            var sondaPorMap = MapaSFI.MapaSondaMAP.SensorSonda.CargaMapa == TipoCarga.MAP;
            MapaSondaMAP.IsActive = sondaPorMap;
            MapaSondaTPS.IsActive = !sondaPorMap;
            MapaPonto2Step.IsActive = MapaSFI.CorteArrancada.ModoAvancado;

            // From index 2 onward, maps used as PWM show their cells as a percentage and the
            // others as time; slots 0 and 1 are never changed.
            for (var i = IndicePwm; i < MapasInjecaoMAP.Length; i++)
            {
                var modo = IsMapaPwm(i) ? TempoInjecaoPwm.ModoOptions.Porcentagem : TempoInjecaoPwm.ModoOptions.Tempo;
                ChangeTempoPwm(MapasInjecaoMAP[i].Content, modo);
                ChangeTempoPwm(MapasInjecaoTPS[i].Content, modo);
            }

            // Recomputes the injection and ignition flags with the cache just rebuilt.
            OnModoInjecaoChanged(MapaSFI.ConfiguracoesInjecao);
        }

        /// <summary>
        /// For i = 3 this is true if either PWM2 or nitro PWM is chosen; for i below 2 it is always
        /// false.
        /// </summary>
        private bool IsMapaPwm(int i)
        {
            var funcoes = _funcoesSaidasChoiceCache.Values;
            return (i == IndicePwm && funcoes.Contains(FuncaoSaidaOption.ComandoVariavelPwm1))
                || (i == IndicePwm + 1 && funcoes.Contains(FuncaoSaidaOption.ComandoVariavelPwm2))
                || (i == IndiceNitroPwm && funcoes.Contains(FuncaoSaidaOption.NitroPwm));
        }

        private void OnMapasInjecaoViewModeChanged(InjecaoCompletaSettings settings)
        {
            // Simplified row mode is applied only to the injection maps; slots with null content
            // are skipped.
            var simplificado = settings.MapasInjecaoViewMode == MapasInjecaoViewModes.Simplificado;
            foreach (var item in MapasInjecaoMAP.Select(n => (IMapaViewModel)n.Content)
                .Concat(MapasInjecaoTPS.Select(n => (IMapaViewModel)n.Content))
                .Where(n => n != null))
            {
                item.IsSimplificadoLinhas = simplificado;
            }
        }

        private void OnInvertedMapLinesChanged(InjecaoCompletaSettings settings)
        {
            // Called when the setting changes, so inverting each registered map keeps them in step
            // with the new value.
            _mapasViewModels.ForEach(n => n.InverterLinhas());
        }

        private void DisableMaxAndMinVerificationOnAllMaps()
        {
            _mapasViewModels.ForEach(n => n.DisableMaxAndMinVerification());
        }

        private void EnableMaxAndMinVerificationOnAllMaps()
        {
            _mapasViewModels.ForEach(n => n.EnableMaxAndMinVerification());
        }

        /// <summary>
        /// Null maps, such as missing slots, are ignored. Only cells whose data is TempoInjecaoPwm
        /// are switched.
        /// </summary>
        private static void ChangeTempoPwm<TCarga>(OperableMapaViewModel<OperableTempoInjecao, TCarga, RPM> mapa, TempoInjecaoPwm.ModoOptions modo)
        {
            if (mapa == null)
            {
                return;
            }
            foreach (var linha in mapa.Mapa.AsGenericEnumerable())
            {
                foreach (var item in linha.AsGenericEnumerable())
                {
                    var pwm = item.Data as TempoInjecaoPwm;
                    if (pwm != null)
                    {
                        pwm.Modo = modo;
                    }
                }
            }
        }

        private static List<TCarga> Cargas<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> mapa)
        {
            // Load columns are read from the first row only; an empty map yields an empty list.
            var linha = mapa.AsGenericEnumerable().FirstOrDefault();
            return linha == null ? new List<TCarga>() : linha.AsGenericEnumerable().Select(n => n.Carga).ToList();
        }

        private static List<TLinha> Linhas<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> mapa)
        {
            return mapa.AsGenericEnumerable().Select(n => n.Linha).ToList();
        }

        public static void CopyMapa<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> src, IMapa<TData, TCarga, TLinha> dst)
            where TData : IOperable
        {
            // Copies only the Value of each cell, leaving the destination's axes untouched.
            CopyMapa(src, dst, (s, d) => d.Value = s.Value);
        }

        public static void CopyMapa<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> src, IMapa<TData, TCarga, TLinha> dst,
            OperableMapaViewModel<TData, TCarga, TLinha> mapaViewModel)
            where TData : ModelBase, IOperable
        {
            CopyMapa(src, dst);
            // The restore point is taken after the copy, so the copied values become the baseline;
            // a null view model is allowed.
            mapaViewModel?.MarkRestorePoint();
        }

        public static void CopyMapa<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> src, IMapa<TData, TCarga, TLinha> dst,
            Action<TData, TData> copy)
        {
            // Zip pairs rows and then cells, so only the overlap of the two shapes is copied and
            // extra destination cells keep their values. Cells with null data on either side are
            // skipped.
            foreach (var linhas in src.AsGenericEnumerable().Zip(dst.AsGenericEnumerable(), (s, d) => new { s, d }))
            {
                foreach (var itens in linhas.s.AsGenericEnumerable().Zip(linhas.d.AsGenericEnumerable(), (s, d) => new { s, d }))
                {
                    if (itens.s.Data != null && itens.d.Data != null)
                    {
                        copy(itens.s.Data, itens.d.Data);
                    }
                }
            }
        }

        private static void DividirValoresMapa<TData, TCarga, TLinha>(IMapa<TData, TCarga, TLinha> mapa, int divisor)
            where TData : IOperable
        {
            // Divisors of 1 or less, including zero and negatives, leave the map unchanged; for
            // example, with 2 a cell value of 12 becomes 6.
            if (divisor <= 1)
            {
                return;
            }
            foreach (var linha in mapa.AsGenericEnumerable())
            {
                foreach (var item in linha.AsGenericEnumerable())
                {
                    item.Data.Value /= divisor;
                }
            }
        }

        private static void CopyInjecaoRapida(SFI src, SFI dst)
        {
            // Fields are assigned one by one into the destination's existing object, so anything
            // bound to dst.InjecaoRapida sees the new values.
            dst.InjecaoRapida.MotorQuente = src.InjecaoRapida.MotorQuente;
            dst.InjecaoRapida.MotorFrio = src.InjecaoRapida.MotorFrio;
            dst.InjecaoRapida.PulsoMaximo = src.InjecaoRapida.PulsoMaximo;
            dst.InjecaoRapida.PulsoTotal = src.InjecaoRapida.PulsoTotal;
            dst.InjecaoRapida.RPM = src.InjecaoRapida.RPM;
            dst.InjecaoRapida.TempoInjecaoRapida = src.InjecaoRapida.TempoInjecaoRapida;
            dst.InjecaoRapida.VariacaoCargaRapida = src.InjecaoRapida.VariacaoCargaRapida;
            dst.InjecaoRapida.RotacaoIntermediaria = src.InjecaoRapida.RotacaoIntermediaria;
            dst.InjecaoRapida.PulsoIntermediario = src.InjecaoRapida.PulsoIntermediario;
            dst.InjecaoRapida.AtrasoMotorFrio = src.InjecaoRapida.AtrasoMotorFrio;
            dst.InjecaoRapida.AtrasoMotorQuente = src.InjecaoRapida.AtrasoMotorQuente;
        }

        private static void CopyInjecaoRapidaV2(SFI src, SFI dst)
        {
            dst.InjecaoRapidaV2.VariacaoCargaRapida = src.InjecaoRapidaV2.VariacaoCargaRapida;
            dst.InjecaoRapidaV2.PulsoMaximo = src.InjecaoRapidaV2.PulsoMaximo;
            // The cold and hot stages are copied into the destination's existing stage objects.
            CopyEstagioInjecaoRapida(src.InjecaoRapidaV2.Frio, dst.InjecaoRapidaV2.Frio);
            CopyEstagioInjecaoRapida(src.InjecaoRapidaV2.Quente, dst.InjecaoRapidaV2.Quente);
        }

        private static void CopyEstagioInjecaoRapida(EstagioInjecaoRapida src, EstagioInjecaoRapida dst)
        {
            dst.Temperatura = src.Temperatura;
            dst.PulsoInicial = src.PulsoInicial;
            dst.PulsoIntermediario = src.PulsoIntermediario;
            dst.RotacaoIntermediaria = src.RotacaoIntermediaria;
            dst.RotacaoMaxima = src.RotacaoMaxima;
            dst.TempoInjecaoRapida = src.TempoInjecaoRapida;
            dst.AtrasoMotorQuente = src.AtrasoMotorQuente;
        }

        private static void CopyCorrecaoInjecaoAposPartida(SFI src, SFI dst)
        {
            // Copies only enrichment and its duration into the existing destination object.
            dst.CorrecaoInjecaoAposPartida.Enriquecimento = src.CorrecaoInjecaoAposPartida.Enriquecimento;
            dst.CorrecaoInjecaoAposPartida.ManterPor = src.CorrecaoInjecaoAposPartida.ManterPor;
        }
    }
}
