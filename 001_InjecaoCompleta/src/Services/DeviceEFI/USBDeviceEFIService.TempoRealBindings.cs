/*
 * Maps edits made to configuration model objects onto named device fields, so each change can be
 * passed on through tempoRealRequest. Every handler receives the changed object and calls
 * servico.OnPropertyChanged with four things: that object, a field path string, tempoRealRequest,
 * and a lambda that turns the model value into the form the field stores. Handlers for elements of
 * a collection also pass the element's index. All handlers rely on three shared members: servico,
 * tempoRealRequest and mapaSfi. Some fields pack several settings together, so their lambdas read
 * from mapaSfi as well as from the changed object.
 */
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.Helpers;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using Microsoft.Practices.Prism.ViewModel;
using Semver;
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Threading;
using InjecaoCompleta.Resources;


namespace InjecaoCompleta.Services.DeviceEFI
{
    internal partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService, IDisposable
    {
        private sealed partial class TempoRealBindings
        {
            internal void OnCorteAquecimentoSondaAlvoChanged(CorteAquecimento n)
            {
                // The target probe value is converted back to an unsigned short by the protocol
                // helper rather than written as the model holds it.
                servico.OnPropertyChanged(n, "CorteAquecimentoSondaAlvoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceSondaMapaBackToUshort(m.SondaAlvo));
            }

            internal void OnCorteAquecimentoBurnOutPorcentagemCorteChanged(CorteAquecimento n)
            {
                servico.OnPropertyChanged(n, "BurnOutPorcentagemCorteFieldPath", tempoRealRequest, m => m.BurnOutPorcentagemCorte);
            }

            internal void OnBorboletaProporcionalChanged(BorboletaConfiguracoesGerais n)
            {
                // ForcaAtuacao is cast to byte, so the enum's numeric value is what reaches the
                // Proporcional field.
                servico.OnPropertyChanged(n, "Proporcional", tempoRealRequest, m => (byte)m.ForcaAtuacao);
            }

            internal void OnBorboletaLimiteAberturaChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "LimiteAbertura", tempoRealRequest, m => m.LimiteAbertura);
            }

            internal void OnBorboletaModoFuncionamentoChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "ModoFuncionamentoBE", tempoRealRequest, m => (byte)m.ModoFuncionamento);
            }

            internal void OnBorboletaRotacaoMaximaChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "RotacaoMaximaBE", tempoRealRequest, m => m.RPMLimitadorRotacao);
            }

            internal void OnBorboletaTempoMaximaRotacaoChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "TempoMaximaRotacaoBE", tempoRealRequest, m => m.TempoMaximaRotacao);
            }

            internal void OnBorboletaKpChanged(BorboletaConfiguracoesGerais n)
            {
                // Kp, Ki and Kd share one gain coercion, so any change to that conversion affects
                // all three fields together.
                servico.OnPropertyChanged(n, "BorboletaKpFieldPath", tempoRealRequest, m => SfiProtocol.CoerceGanhosBorboletaBack(m.Kp));
            }

            internal void OnBorboletaKiChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "BorboletaKiFieldPath", tempoRealRequest, m => SfiProtocol.CoerceGanhosBorboletaBack(m.Ki));
            }

            internal void OnBorboletaKdChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "BorboletaKdFieldPath", tempoRealRequest, m => SfiProtocol.CoerceGanhosBorboletaBack(m.Kd));
            }

            internal void OnMarchaLentaConfiguracoesChanged(BorboletaMarchaLenta n)
            {
                // ConfiguracoesBE packs the idle mode, the RPM limit from the general throttle
                // settings, the air-conditioning correction and the module version into one value.
                // The limit is read from mapaSfi rather than from n.
                servico.OnPropertyChanged(n, "ConfiguracoesBE", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoesBeBack(servico.VersaoModulo, m.Modo, mapaSfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao, m.CorrecaoArCondicionado));
            }

            internal void OnMarchaLentaAberturaMaximaChanged(BorboletaMarchaLenta n)
            {
                // Most idle position and opening values go through CoerceBorboletaTpsBack. Time,
                // RPM and enrichment values are passed through unconverted.
                servico.OnPropertyChanged(n, "LentaAberturaMaximaBE", tempoRealRequest, m => SfiProtocol.CoerceBorboletaTpsBack(m.AberturaMaxima));
            }

            internal void OnMarchaLentaCorrecaoArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaCorrecaoACBE", tempoRealRequest, m => SfiProtocol.CoerceBorboletaTpsBack(m.CorrecaoArCondicionado));
                // CorrecaoArCondicionado is also one of the inputs packed into ConfiguracoesBE. A
                // change to it therefore rewrites both its own field and the packed value, so the
                // two stay consistent.
                servico.OnPropertyChanged(n, "ConfiguracoesBE", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoesBeBack(servico.VersaoModulo, m.Modo, mapaSfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao, m.CorrecaoArCondicionado));
            }

            internal void OnMarchaLentaCorrecaoMotorFrioChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MapaLentaCorrecaoFrio", tempoRealRequest, m => SfiProtocol.CoerceBorboletaTpsBack(m.CorrecaoMotorFrio));
            }

            internal void OnMarchaLentaFechamentoMaximoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaFechamentoMaximoBE", tempoRealRequest, m => SfiProtocol.CoerceBorboletaTpsBack(m.FechamentoMaximo));
            }

            internal void OnMarchaLentaTempoAberturaChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaTempoAberturaBE", tempoRealRequest, m => m.TempoAbertura);
            }

            internal void OnMarchaLentaTempoFechamentoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaTempoFechamentoBE", tempoRealRequest, m => m.TempoFechamento);
            }

            internal void OnMarchaLentaEnriquecimentoArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MarchaLentaEnriquecimentoArCondicionado", tempoRealRequest, m => m.EnriquecimentoArCondicionado);
            }

            internal void OnMarchaLentaTPSDesativaArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "TPSDesativaArCondicionadoFieldPath", tempoRealRequest, m => m.TPSDesativaArCondicionado);
            }

            internal void OnMarchaLentaPosicaoMinimaFrioChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaPosicaoMinimoFrioBE", tempoRealRequest, m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoMinimaFrio));
            }

            internal void OnMarchaLentaPosicaoPartidaFrioChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaPosicaoPartidaFrioBE", tempoRealRequest, m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoPartidaFrio));
            }

            internal void OnMarchaLentaRpmFrioChanged(BorboletaMarchaLenta n)
            {
                // The cold idle RPM has its own method on servico instead of the generic
                // field-path call used by the neighbouring handlers.
                servico.OnBorboletaMarchaLentaRpmFrioPropertyChanged(n, tempoRealRequest);
            }

            internal void OnMarchaLentaTemperaturaMotorFrioChanged(BorboletaMarchaLenta n)
            {
                // Idle temperatures are converted to short by the protocol helper. The warm-engine
                // handler below uses the same conversion.
                servico.OnPropertyChanged(n, "MarchaLentaTemperaturaFrio", tempoRealRequest, m => SfiProtocol.CoerceEstagioMarchaLentaTemperaturaToShort(m.TemperaturaMotorFrio));
            }

            internal void OnMarchaLentaPosicaoMinimaQuenteChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaPosicaoMinimaQuenteBE", tempoRealRequest, m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoMinimaQuente));
            }

            internal void OnMarchaLentaPosicaoPartidaQuenteChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaPosicaoPartidaQuenteBE", tempoRealRequest, m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoPartidaQuente));
            }

            internal void OnMarchaLentaRpmQuenteChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaQuenteRPMBE", tempoRealRequest, m => m.RPMQuente);
            }

            internal void OnMarchaLentaTemperaturaMotorQuenteChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MarchaLentaTemperaturaQuente", tempoRealRequest, m => SfiProtocol.CoerceEstagioMarchaLentaTemperaturaToShort(m.TemperaturaMotorQuente));
            }

            internal void OnFuncaoSaidaChoiceChanged(FuncaoSaida n)
            {
                // GetIndexOf finds n's position in mapaSfi.FuncoesSaida, so the choice is written
                // to the matching element of the FuncoesSaida array field.
                servico.OnPropertyChanged(n, "FuncoesSaida", tempoRealRequest, m => (byte)m.Choice, servico.GetIndexOf(mapaSfi.FuncoesSaida, n));
            }

            internal void OnFuncaoEntradaChoiceChanged(FuncaoEntrada n)
            {
                servico.OnPropertyChanged(n, "FuncoesEntrada", tempoRealRequest, m => (byte)m.Choice, servico.GetIndexOf(mapaSfi.FuncoesEntrada, n));
            }

            internal void OnFuncaoEntradaCalibracaoChanged(FuncaoEntrada n)
            {
                // SemVer ordering decides which cast is used. For example, 7.2.0-beta.5 is newer
                // than 7.2.0-beta.4.alpha because the numeric 5 is greater than 4, so it takes the
                // signed branch. Release 7.2.0 is newer than any of its prereleases and also takes
                // it. 7.2.0-beta.4 has fewer identifiers than beta.4.alpha, so it ranks lower and
                // falls to the byte branch.
                if (servico.VersaoModulo > (SemVersion)"7.2.0-beta.4.alpha")
                {
                    // The lambda returns an sbyte here, so the calibration value is written as a
                    // signed byte.
                    servico.OnPropertyChanged(n, "CalibracoesEntrada", tempoRealRequest, m => (sbyte)m.Calibracao, servico.GetIndexOf(mapaSfi.FuncoesEntrada, n));
                    // The return prevents the unsigned write below from also running for newer
                    // modules.
                    return;
                }
                // For the version given above and all older ones, the same index is written as an
                // unsigned byte.
                servico.OnPropertyChanged(n, "CalibracoesEntrada", tempoRealRequest, m => (byte)m.Calibracao, servico.GetIndexOf(mapaSfi.FuncoesEntrada, n));
            }

            internal void OnFuncaoEntradaFiltroChanged(FuncaoEntrada n)
            {
                // Filter, maximum pressure and name are written with the same index lookup as the
                // choice, so one input's settings land at the same position in each array field.
                servico.OnPropertyChanged(n, "FiltroEntradasFieldPath", tempoRealRequest, m => m.Filtro, servico.GetIndexOf(mapaSfi.FuncoesEntrada, n));
            }

            internal void OnFuncaoEntradaPressaoMaximaChanged(FuncaoEntrada n)
            {
                servico.OnPropertyChanged(n, "PressaoMaximaEntradasFieldPath", tempoRealRequest, m => m.PressaoMaxima, servico.GetIndexOf(mapaSfi.FuncoesEntrada, n));
            }

            internal void OnFuncaoEntradaNomeChanged(FuncaoEntrada n)
            {
                // The name is written in the form GetCoercedNome returns, not the raw Nome
                // property.
                servico.OnPropertyChanged(n, "NomesEntradasFieldPath", tempoRealRequest, m => m.GetCoercedNome(), servico.GetIndexOf(mapaSfi.FuncoesEntrada, n));
            }

            internal void OnDiametroRodaLivreChanged(ConfiguracoesSensorVelocidade n)
            {
                // Both wheel diameters pass through CoerceComprimentoBack. The tooth counts in the
                // next handlers are written as they are.
                servico.OnPropertyChanged(n, "DiametroRodaLivreFieldPath", tempoRealRequest, m => SfiProtocol.CoerceComprimentoBack(m.DiametroRodaLivre));
            }

            internal void OnNumeroDentesRodaLivreChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "PulsosRodaLivreFieldPath", tempoRealRequest, m => m.NumeroDentesRodaLivre);
            }

            internal void OnNumeroDentesRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "PulsosRodaTracaoFieldPath", tempoRealRequest, m => m.NumeroDentesRodaTracao);
            }

            internal void OnDiametroRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "DiametroRodaTracaoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceComprimentoBack(m.DiametroRodaTracao));
            }

            internal void OnRelacaoDiferencialChanged(ConfiguracoesSensorVelocidade n)
            {
                // The differential ratio always occupies element 0 of RelacoesMarchasFieldPath.
                // That is why gear ratios below are written one position higher than their list
                // index.
                servico.OnPropertyChanged(n, "RelacoesMarchasFieldPath", tempoRealRequest, m => SfiProtocol.CoerceRelacaoBack(m.RelacaoDiferencial), 0);
            }

            internal void OnFatorRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "FatorVelocidadeTracaoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceFatorVelocidadeTracaoBack(m.FatorRodaTracao));
            }

            internal void OnVelocidadeFatorRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                // The traction factor and its target speed use separate coercions and go to two
                // different fields.
                servico.OnPropertyChanged(n, "AlvoVelocidadeTracaoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeFatorVelocidadeTracaoBack(m.VelocidadeFatorRodaTracao));
            }

            internal void OnSensorVelocidadeConfiguracoes6Changed(ConfiguracoesSensorVelocidade n)
            {
                // The lambda ignores m and rebuilds Configuracoes6 from flags spread over mapaSfi:
                // alignment control, speed axis, nitro delay mode, EGS cut hold, timed output
                // inversion, plus the module version. A change in any one of these sections
                // rewrites the whole packed value.
                servico.OnPropertyChanged(n, "Configuracoes6FieldPath", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes6Back(mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step, mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step, mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade, mapaSfi.NitroPwmConfig.ModoDelayNitro, mapaSfi.Egs.Geral.ManterCorteBotaoApertado, mapaSfi.SaidaTemporizada.AcionamentoInvertido, servico.VersaoModulo));
            }

            internal void OnDestracaoMarchaDestracaoChanged(DestracaoMarcha n)
            {
                // Gear speeds are written at the gear's own list index, with no offset. Speed
                // element i therefore pairs with gear i.
                servico.OnPropertyChanged(n, "VelocidadesMarchasFieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeDestracaoMarchaBackToUshort(m.Destracao), mapaSfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.IndexOf(n));
            }

            internal void OnDestracaoMarchaRelacaoChanged(DestracaoMarcha n)
            {
                // The position of n within DestracaoMarchas decides both the target field and the
                // element written.
                int indice = mapaSfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.IndexOf(n);
                // Gears whose index is below SfiProtocol.NumMarchas go to the main ratio field.
                // The others go to the extras field.
                string fieldPath = indice >= SfiProtocol.NumMarchas ? "RelacoesMarchasExtrasFieldPath" : "RelacoesMarchasFieldPath";
                // For the main field, the element is indice + 1, because element 0 holds the
                // differential; for example, index 2 writes element 3. For extras, a fixed 7 is
                // subtracted and 1 added, so index 7 writes element 1 and index 8 writes element
                // 2.
                servico.OnPropertyChanged(n, fieldPath, tempoRealRequest, m => SfiProtocol.CoerceRelacaoBack(m.Relacao), indice >= SfiProtocol.NumMarchas ? indice - 7 + 1 : indice + 1);
            }

            internal void OnEgsTipoAtuacaoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                // TipoAtuacao is cast to byte, so the enum's numeric value becomes the EGS mode.
                servico.OnPropertyChanged(n, "EgsModoFieldPath", tempoRealRequest, m => (byte)m.TipoAtuacao);
            }

            internal void OnEgsForcaAtuacaoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                // The force above and the force below are separate fields, but both use
                // CoerceEgsForcaAtuacaoBack.
                servico.OnPropertyChanged(n, "EgsAtuarAcimaFieldPath", tempoRealRequest, m => SfiProtocol.CoerceEgsForcaAtuacaoBack(m.ForcaAtuacao));
            }

            internal void OnEgsForcaAtuacaoAbaixoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                servico.OnPropertyChanged(n, "EgsAtuarAbaixoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceEgsForcaAtuacaoBack(m.ForcaAtuacaoAbaixo));
            }

            internal void OnEgsSensibilidadeChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                // The strain-gage sensitivity is converted by its own EGS coercion before being
                // written.
                servico.OnPropertyChanged(n, "EgsSensibilidadeFieldPath", tempoRealRequest, m => SfiProtocol.CoerceEgsSensibilidadeBack(m.SensibilidadeStrainGage));
            }

            internal void OnEgsPorcentagemCorteChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                // The cut percentage is written unconverted.
                servico.OnPropertyChanged(n, "EgsPorcentagemCorteFieldPath", tempoRealRequest, m => m.EgsPorcentagemCorte);
            }

            internal void OnEgsConfiguracoes6Changed(InjecaoCompleta.Model.EGS.Geral n)
            {
                // This builds the same packed Configuracoes6 value as the speed-sensor handler,
                // from the same mapaSfi sources. Whichever section changes, the whole packed value
                // is rebuilt from mapaSfi's current state.
                servico.OnPropertyChanged(n, "Configuracoes6FieldPath", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes6Back(mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step, mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step, mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade, mapaSfi.NitroPwmConfig.ModoDelayNitro, mapaSfi.Egs.Geral.ManterCorteBotaoApertado, mapaSfi.SaidaTemporizada.AcionamentoInvertido, servico.VersaoModulo));
            }
        }
    }
}
