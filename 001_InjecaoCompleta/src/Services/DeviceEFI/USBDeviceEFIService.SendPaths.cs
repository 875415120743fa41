/*
 * Turns edits to single fields of the SFI map model into real-time update calls. Each Send...Path
 * method passes the shared OnPropertyChanged overload four things: the edited object, a fixed key
 * string, the tempoRealRequest delegate, and a selector. The selector reads one property and
 * usually converts it with an SfiProtocol Coerce...Back helper. The scale methods also pass a
 * position found in a map table. The packed Configuracoes, Configuracoes3, 4, 5 and 6 values are
 * rebuilt from many sections of mapaSfi, so the edited object supplies at most one of their
 * arguments. mapaSfi is dereferenced by those methods, so it must hold the loaded map before they
 * run.
 */
using System;
using System.Linq;
using InjecaoCompleta.Model;
using InjecaoCompleta.Model.EBC;
using InjecaoCompleta.Services.Helpers;
using ALMETO.Core;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using Microsoft.Practices.Prism.ViewModel;

namespace InjecaoCompleta.Services.DeviceEFI
{
    partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService, IDisposable
    {
        /// <summary>
        /// Takes a key string and a value object and returns a TempoRealRequestResponse. Every
        /// method here hands it to OnPropertyChanged unchanged, so all keys and converted values in
        /// this file go through this one delegate.
        /// </summary>
        private Func<string, object, TempoRealRequestResponse> tempoRealRequest;
        /// <summary>
        /// Current map. The scale and packed-option methods read it when their arguments or
        /// selectors are evaluated, so the map's contents at that moment decide what is sent.
        /// </summary>
        SFI mapaSfi;

        #region Calibracao Atuadores

        /// <summary>
        /// The three calibration methods share the converter CoerceTempoCalibracaoAtuadoresBack and
        /// differ only in key and source property. The maximum method sends PulsoAlivioMaximo under
        /// PulsoAlivioMaxPath.
        /// </summary>
        private void SendCalibracaoAtuadoresMinimoPath(CalibracaoAtuadores n)
        {
            OnPropertyChanged(n, "PulsoInjecaoMinPath", tempoRealRequest, m => SfiProtocol.CoerceTempoCalibracaoAtuadoresBack(m.PulsoInjecaoMinimo));
        }

        private void SendCalibracaoAtuadoresMaximoPath(CalibracaoAtuadores n)
        {
            OnPropertyChanged(n, "PulsoAlivioMaxPath", tempoRealRequest, m => SfiProtocol.CoerceTempoCalibracaoAtuadoresBack(m.PulsoAlivioMaximo));
        }

        private void SendCalibracaoAtuadoresAlivioMinimoPath(CalibracaoAtuadores n)
        {
            OnPropertyChanged(n, "PulsoAlivioMinPath", tempoRealRequest, m => SfiProtocol.CoerceTempoCalibracaoAtuadoresBack(m.PulsoAlivioMinimo));
        }

        #endregion

        #region Escalar Defasagem

        /// <summary>
        /// The RPM value is sent raw. Its position comes from GetIndexOf over MapaDefasagemMap
        /// itself, while the TPS and MAP versions search only the first element of their map's
        /// generic enumeration.
        /// </summary>
        private void SendEscalaRpmDefasagemPath(RPM n)
        {
            OnPropertyChanged(n, "EscalaRpmDefasagemFieldPath", tempoRealRequest, m => m.Rotacoes, GetIndexOf(mapaSfi.MapaDefasagemMap, n));
        }
        /// <summary>
        /// The TPS position is looked up in the first element of MapaDefasagemTps. First() throws
        /// InvalidOperationException on an empty enumeration, and this happens while the arguments
        /// are built, before OnPropertyChanged is called.
        /// </summary>
        private void SendEscalaTpsDefasagemPath(TPS n)
        {
            OnPropertyChanged(n, "EscalaTpsDefasagemFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTpsBack(m.Porcentagem),
                GetIndexOfCarga(mapaSfi.MapaDefasagemTps.AsGenericEnumerable().First(), n));
        }
        /// <summary>
        /// Same lookup as the TPS version, but over MapaDefasagemMap, with the pressure converted
        /// to a short by CoerceEscalaPressaoBackToShort.
        /// </summary>
        private void SendEscalaMapDefasagemPath(MAP n)
        {
            OnPropertyChanged(n, "EscalaMapDefasagemFieldPath", tempoRealRequest, m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.Pressao), GetIndexOfCarga(mapaSfi.MapaDefasagemMap.AsGenericEnumerable().First(), n));
        }

        #endregion

        #region NITRO GLOBAL

        private void SendNitroPressaoMinimaPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "NitroPressaoMinimaFieldPath", tempoRealRequest, m => SfiProtocol.CoerceNitroPressaoMinimaBackToByte(m.MinPressaoComb));
        }
        private void SendNitroTemperaturaMinimaPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "NitroTemperaturaMinimaFieldPath", tempoRealRequest, m => SfiProtocol.CoerceNitroTemperaturaMinimaBackToByte(m.MinTempMotor));
        }
        private void SendPorcentagemNitroTwoStepPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "PorcentagemNitroTwoStepFieldPath", tempoRealRequest, m => m.PorcentagemTwoStep);
        }
        /// <summary>
        /// Rebuilds the whole Configuracoes4 value. Only CargaMapa comes from the edited nitro
        /// object; the other seven arguments come from the ignition, injection, variable-cam and
        /// fan sections. The arguments are positional, so their order must match
        /// CoerceConfiguracoes4Back. Indexing Estagios[1] needs at least two fan stages.
        /// </summary>
        private void SendConfiguracoes4Path(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "Configuracoes4", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes4Back(
                    mapaSfi.ConfiguracoesIgnicao.TipoMapaIgnicao,
                    mapaSfi.ConfiguracoesIgnicao.SincronismoFase,
                    mapaSfi.ConfiguracoesInjecao.SincronismoInjecao,
                    mapaSfi.ConfiguracoesIgnicao.TipoMotor,
                    m.CargaMapa,
                    mapaSfi.ComandoVariavel.CargaMapa,
                    mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado,
                    mapaSfi.ComandoVariavel.ModoAcionamento)
                );
        }
        private void SendDelayNitroPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "DelayNitroFieldPath", tempoRealRequest, m => SfiProtocol.CoerceDelayNitroBack(m.DelayNitro));
        }
        /// <summary>
        /// Configuracoes3 is rebuilt the same way, with AtivacaoNitro taken from the edited object.
        /// It reads fan stage Estagios[0], so an empty stage list throws when the selector runs.
        /// </summary>
        private void SendConfiguracoes3OpcoesPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "Configuracoes3", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes3Back(
                    mapaSfi.ConfiguracoesInjecao.SaidaBanca5,
                    mapaSfi.ConfiguracoesInjecao.CargaCorrecaoSonda,
                    m.AtivacaoNitro,
                    mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao,
                    mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao,
                    mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado,
                    mapaSfi.Booster.Acionamento)
            );
        }

        private void SendFrequenciaNitroPwmPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "FrequenciaNitroPwmFieldPath", tempoRealRequest, m => SfiProtocol.CoerceNitroPwmFrequenciaBack(m.Frequencia));
        }

        /// <summary>
        /// Three methods in this file build Configuracoes5 from the same eight positional
        /// arguments. Here only EnablePorcentagemNitroMarchas comes from the edited object. A
        /// change to this argument list has to be repeated in all three so they keep sending the
        /// same layout.
        /// </summary>
        private void SendConfiguracoes5Path(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "Configuracoes5FieldPath", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes5Back(
                    m.EnablePorcentagemNitroMarchas,
                    mapaSfi.SaidaTemporizada.AcionarComReducaoDaCarga,
                    mapaSfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga,
                    mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga,
                    mapaSfi.CorteArrancada.ModoAvancado,
                    mapaSfi.StartStop.Modo,
                    mapaSfi.ControleVelocidade.Ativacao,
                    mapaSfi.ConfiguracoesIgnicao.MultiplosDentes)
                );
        }

        /// <summary>
        /// Every argument comes from mapaSfi or VersaoModulo, including
        /// NitroPwmConfig.ModoDelayNitro. The edited object therefore only triggers the send, and
        /// the module version is passed after the eight flags.
        /// </summary>
        private void SendConfiguracoes6OpcoesPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "Configuracoes6FieldPath", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes6Back(
                    mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step,
                    mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step,
                    mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step,
                    mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step,
                    mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade,
                    mapaSfi.NitroPwmConfig.ModoDelayNitro,
                    mapaSfi.Egs.Geral.ManterCorteBotaoApertado,
                    mapaSfi.SaidaTemporizada.AcionamentoInvertido,
                    VersaoModulo
                )
            );
        }

        #endregion

        #region CONFIGURAÇÕES CAN

        /// <summary>
        /// The CAN panel type enum is sent as its byte value through an explicit cast.
        /// </summary>
        private void SendTipoPainelCanPath(ConfiguracoesCan n)
        {
            OnPropertyChanged(n, "PainelConectadoFieldPath", tempoRealRequest, m => (byte)m.TipoPainelCan);
        }

        /// <summary>
        /// Packs ten settings into the base Configuracoes value, with VersaoModulo first. Only
        /// EnviarMedidores comes from the edited CAN object. The engine and air temperature input
        /// states come from FuncoesEntrada.IsConectado with the matching FuncaoEntradaOption.
        /// </summary>
        private void SendConfiguracoesOpcoesPath(ConfiguracoesCan n)
        {
            OnPropertyChanged(n, "Configuracoes", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoesBack(
                    VersaoModulo,
                    mapaSfi.ConfiguracoesInjecao.TipoMarchaLenta,
                    mapaSfi.ConfiguracoesInjecao.TipoInjecaoRapida,
                    mapaSfi.ConfiguracoesIgnicao.SinalIgnicao,
                    mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao,
                    mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor),
                    mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr),
                    mapaSfi.ComandoVariavel.TipoControle,
                    m.EnviarMedidores,
                    mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout
                )
            );
        }
        #endregion

        #region PID Correção Sonda

        /// <summary>
        /// The PID gains and the frequency are sent as stored on PidSonda, with no SfiProtocol
        /// conversion, so the selector yields the property value itself.
        /// </summary>
        void SendSondaPidProporcionalPath(PidSonda n)
        {
            OnPropertyChanged(n, "SondaPidProporcionalFieldPath", tempoRealRequest, m => m.Proporcional);
        }

        void SendSondaPidIntegralPath(PidSonda n)
        {
            OnPropertyChanged(n, "SondaPidIntegralFieldPath", tempoRealRequest, m => m.Integral);
        }

        void SendSondaPidDerivativoPath(PidSonda n)
        {
            OnPropertyChanged(n, "SondaPidDerivativoFieldPath", tempoRealRequest, m => m.Derivativo);
        }

        void SendSondaPidFrequenciaAtuacaoPath(PidSonda n)
        {
            OnPropertyChanged(n, "SondaPidFrequenciaAtuacaoFieldPath", tempoRealRequest, m => m.Frequencia);
        }

        #endregion

        #region Configuração Acionamento MAP da Sonda

        private void SendAcionamentoMAPPath(AcionamentoMAP n)
        {
            OnPropertyChanged(n, "AcionamentoMAPFieldPath", tempoRealRequest, m => SfiProtocol.CoerceAcionamentoMAPBack(m.ValorMAP));
        }

        #endregion

        #region SAIDA 5 - TEMPORIZADA

        /// <summary>
        /// The output option enum is sent as its byte value.
        /// </summary>
        private void SendOptionPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaOptionFieldPath", tempoRealRequest, m => (byte)m.SaidaTemporizadaOption);
        }

        private void SendTemposPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaDuracaoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTemposSaidaTemporizadaBack(m.Duracao));
        }
        private void SendAlvoPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaAlvoTpsFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTpsBack(m.AlvoTps));
        }

        /// <summary>
        /// The target MAP uses the same short pressure conversion as the MAP scale above. The
        /// target time goes through CoerceTempo100MsBack.
        /// </summary>
        private void SendAlvoMapPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaAlvoMapFieldPath", tempoRealRequest, m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.AlvoMap));
        }

        private void SendAlvoTempoPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaAlvoTempoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.AlvoTempo));
        }

        /// <summary>
        /// Second Configuracoes5 builder. The argument list is identical, except that
        /// AcionarComReducaoDaCarga is read from the edited SaidaTemporizada object instead of
        /// mapaSfi.SaidaTemporizada.
        /// </summary>
        private void SendConfiguracoes5OpcoesSaida(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "Configuracoes5FieldPath", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes5Back(
                    mapaSfi.NitroPwmConfig.EnablePorcentagemNitroMarchas,
                    m.AcionarComReducaoDaCarga,
                    mapaSfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga,
                    mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga,
                    mapaSfi.CorteArrancada.ModoAvancado,
                    mapaSfi.StartStop.Modo,
                    mapaSfi.ControleVelocidade.Ativacao,
                    mapaSfi.ConfiguracoesIgnicao.MultiplosDentes)
                );
        }

        /// <summary>
        /// SendDelayV3Path and SendDelayPath both read Delay but use different converters and keys.
        /// The caller's choice between them decides which encoding and which key carry the value.
        /// </summary>
        private void SendDelayV3Path(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaDelayV3FieldPath", tempoRealRequest, m => SfiProtocol.CoerceTemposSaidaTemporizadaV3Back(m.Delay));
        }

        private void SendDelayPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaDelayFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTemposSaidaTemporizadaBack(m.Delay));
        }
        #endregion

        #region INJECAO RAPIDA V2

        /// <summary>
        /// The first two V2 values are sent unconverted. The initial-pulse key carries
        /// VariacaoCargaRapida, and the maximum-pulse key carries PulsoMaximo.
        /// </summary>
        void SendPulsoInicialPath(InjecaoRapidaV2 n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoInicialFieldPath", tempoRealRequest, m => m.VariacaoCargaRapida);
        }

        void SendPulsoMaximoPath(InjecaoRapidaV2 n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2TPSPulsoMaximoFieldPath", tempoRealRequest, m => m.PulsoMaximo);
        }

        /// <summary>
        /// The cold and hot stages use the same EstagioInjecaoRapida type and the same converters;
        /// only the key differs. So the method called, not the object, decides which stage key is
        /// used. Temperatures go through CoerceInjecaoRapidaTemperaturaBackToByte, pulses through
        /// CoerceInjecaoRapidaTempoInjecaoV2Back, hold times through CoerceTempoInjecaoRapidaBack,
        /// and RPMs are sent raw.
        /// </summary>
        void SendTemperaturaFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2TemperaturaFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTemperaturaBackToByte(m.Temperatura));
        }

        void SendPulsoInicialFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoInicialFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTempoInjecaoV2Back(m.PulsoInicial));
        }

        void SendPulsoIntermediarioFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoIntermediarioFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTempoInjecaoV2Back(m.PulsoIntermediario));
        }

        void SendRpmIntermediariaFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2RotacaoIntermediariaFrioFieldPath", tempoRealRequest, m => m.RotacaoIntermediaria);
        }

        void SendRpmMaximaFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2RotacaoMaximaFrioFieldPath", tempoRealRequest, m => m.RotacaoMaxima);
        }

        void SendManterPorFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2ManterPorFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempoInjecaoRapidaBack(m.TempoInjecaoRapida));
        }

        void SendTemperaturaQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2TemperaturaQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTemperaturaBackToByte(m.Temperatura));
        }

        void SendPulsoInicialQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoInicialQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTempoInjecaoV2Back(m.PulsoInicial));
        }

        void SendPulsoIntermediarioQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoIntermediarioQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTempoInjecaoV2Back(m.PulsoIntermediario));
        }

        void SendRpmIntermediariaQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2RotacaoIntermediariaQuenteFieldPath", tempoRealRequest, m => m.RotacaoIntermediaria);
        }

        void SendRpmMaximaQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2RotacaoMaximaQuenteFieldPath", tempoRealRequest, m => m.RotacaoMaxima);
        }

        void SendManterPorQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2ManterPorQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempoInjecaoRapidaBack(m.TempoInjecaoRapida));
        }

        #endregion

        #region Anti Lag

        /// <summary>
        /// The minimum TPS uses CoerceAntiLagTpsBack rather than the CoerceTpsBack used by the
        /// other TPS values. The actuation RPM is sent raw.
        /// </summary>
        void SendTpsAtuadorFordRacingPath(AtuadorFordV8 n)
        {
            OnPropertyChanged(n, "TpsAtuadorFordRacingFieldPath", tempoRealRequest, m => SfiProtocol.CoerceAntiLagTpsBack(m.TpsMinimo));
        }
        void SendRpmAtuadorFordRacingPath(AtuadorFordV8 n)
        {
            OnPropertyChanged(n, "RpmAtuadorFordRacingFieldPath", tempoRealRequest, m => m.RotacaoAtuacao);
        }

        #endregion

        #region START STOP

        /// <summary>
        /// Third Configuracoes5 builder. Every argument, including StartStop.Modo, is read from
        /// mapaSfi, so the packed value reflects the map and not the FuncaoStartStop instance
        /// passed in.
        /// </summary>
        private void SendConfiguracoes5StartStopPath(FuncaoStartStop n)
        {
            OnPropertyChanged(n, "Configuracoes5FieldPath", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes5Back(
                    mapaSfi.NitroPwmConfig.EnablePorcentagemNitroMarchas,
                    mapaSfi.SaidaTemporizada.AcionarComReducaoDaCarga,
                    mapaSfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga,
                    mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga,
                    mapaSfi.CorteArrancada.ModoAvancado,
                    mapaSfi.StartStop.Modo,
                    mapaSfi.ControleVelocidade.Ativacao,
                    mapaSfi.ConfiguracoesIgnicao.MultiplosDentes)
                );
        }

        /// <summary>
        /// The maximum activation time is sent unconverted.
        /// </summary>
        private void SendTempoStartStopPath(FuncaoStartStop n)
        {
            OnPropertyChanged(n, "TempoStartStopFieldPath", tempoRealRequest, m => m.TempoMaxAcionamento);
        }

        #endregion START STOP
    }
}
