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
        private Func<string, object, TempoRealRequestResponse> tempoRealRequest;
        SFI mapaSfi;

        #region Calibracao Atuadores

        private void GetCalibracaoAtuadoresMinimoPath(CalibracaoAtuadores n)
        {
            OnPropertyChanged(n, "PulsoInjecaoMinPath", tempoRealRequest, m => SfiProtocol.CoerceTempoCalibracaoAtuadoresBack(m.PulsoInjecaoMinimo));
        }

        private void GetCalibracaoAtuadoresMaximoPath(CalibracaoAtuadores n)
        {
            OnPropertyChanged(n, "PulsoAlivioMaxPath", tempoRealRequest, m => SfiProtocol.CoerceTempoCalibracaoAtuadoresBack(m.PulsoAlivioMaximo));
        }

        private void GetCalibracaoAtuadoresAlivioMinimoPath(CalibracaoAtuadores n)
        {
            OnPropertyChanged(n, "PulsoAlivioMinPath", tempoRealRequest, m => SfiProtocol.CoerceTempoCalibracaoAtuadoresBack(m.PulsoAlivioMinimo));
        }

        #endregion

        #region Escalar Defasagem

        private void GetEscalaRpmDefasagemPath(RPM n)
        {
            OnPropertyChanged(n, "EscalaRpmDefasagemFieldPath", tempoRealRequest, m => m.Rotacoes, GetIndexOf(mapaSfi.MapaDefasagemMap, n));
        }
        private void GetEscalaTpsDefasagemPath(TPS n)
        {
            OnPropertyChanged(n, "EscalaTpsDefasagemFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTpsBack(m.Porcentagem),
                GetIndexOfCarga(mapaSfi.MapaDefasagemTps.AsGenericEnumerable().First(), n));
        }
        private void GetEscalaMapDefasagemPath(MAP n)
        {
            OnPropertyChanged(n, "EscalaMapDefasagemFieldPath", tempoRealRequest, m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.Pressao), GetIndexOfCarga(mapaSfi.MapaDefasagemMap.AsGenericEnumerable().First(), n));
        }

        #endregion

        #region NITRO GLOBAL

        private void GetNitroPressaoMinimaPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "NitroPressaoMinimaFieldPath", tempoRealRequest, m => SfiProtocol.CoerceNitroPressaoMinimaBackToByte(m.MinPressaoComb));
        }
        private void GetNitroTemperaturaMinimaPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "NitroTemperaturaMinimaFieldPath", tempoRealRequest, m => SfiProtocol.CoerceNitroTemperaturaMinimaBackToByte(m.MinTempMotor));
        }
        private void GetPorcentagemNitroTwoStepPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "PorcentagemNitroTwoStepFieldPath", tempoRealRequest, m => m.PorcentagemTwoStep);
        }
        private void GetConfiguracoes4Path(NitroPwmConfig n)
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
        private void GetDelayNitroPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "DelayNitroFieldPath", tempoRealRequest, m => SfiProtocol.CoerceDelayNitroBack(m.DelayNitro));
        }
        private void GetConfiguracoes3OpcoesPath(NitroPwmConfig n)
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

        private void GetFrequenciaNitroPwmPath(NitroPwmConfig n)
        {
            OnPropertyChanged(n, "FrequenciaNitroPwmFieldPath", tempoRealRequest, m => SfiProtocol.CoerceNitroPwmFrequenciaBack(m.Frequencia));
        }

        private void GetConfiguracoes5Path(NitroPwmConfig n)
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

        private void GetConfiguracoes6OpcoesPath(NitroPwmConfig n)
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

        private void GetTipoMotorOption(ConfiguracoesCan n)
        {
            OnPropertyChanged(n, "PainelConectadoFieldPath", tempoRealRequest, m => (byte)m.TipoPainelCan);
        }

        private void GetConfiguracoesOpcoesPath(ConfiguracoesCan n)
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

        void GetSondaPidProporcionalPath(PidSonda n)
        {
            OnPropertyChanged(n, "SondaPidProporcionalFieldPath", tempoRealRequest, m => m.Proporcional);
        }

        void GetSondaPidIntegralPath(PidSonda n)
        {
            OnPropertyChanged(n, "SondaPidIntegralFieldPath", tempoRealRequest, m => m.Integral);
        }

        void GetSondaPidDerivativoPath(PidSonda n)
        {
            OnPropertyChanged(n, "SondaPidDerivativoFieldPath", tempoRealRequest, m => m.Derivativo);
        }

        void GetSondaPidFrequenciaAtuacaoPath(PidSonda n)
        {
            OnPropertyChanged(n, "SondaPidFrequenciaAtuacaoFieldPath", tempoRealRequest, m => m.Frequencia);
        }

        #endregion

        #region Configuração Acionamento MAP da Sonda

        private void GetAcionamentoMAPPath(AcionamentoMAP n)
        {
            OnPropertyChanged(n, "AcionamentoMAPFieldPath", tempoRealRequest, m => SfiProtocol.CoerceAcionamentoMAPBack(m.ValorMAP));
        }

        #endregion

        #region SAIDA 5 - TEMPORIZADA

        private void GetOptionPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaOptionFieldPath", tempoRealRequest, m => (byte)m.SaidaTemporizadaOption);
        }

        private void GetTemposPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaDuracaoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTemposSaidaTemporizadaBack(m.Duracao));
        }
        private void GetAlvoPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaAlvoTpsFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTpsBack(m.AlvoTps));
        }

        private void GetAlvoMapPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaAlvoMapFieldPath", tempoRealRequest, m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.AlvoMap));
        }

        private void GetAlvoTempoPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaAlvoTempoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.AlvoTempo));
        }

        private void GetConfiguracoes5OpcoesSaida(SaidaTemporizada n)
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

        private void GetDelayV3Path(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaDelayV3FieldPath", tempoRealRequest, m => SfiProtocol.CoerceTemposSaidaTemporizadaV3Back(m.Delay));
        }

        private void GetDelayPath(SaidaTemporizada n)
        {
            OnPropertyChanged(n, "SaidaTemporizadaDelayFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTemposSaidaTemporizadaBack(m.Delay));
        }
        #endregion

        #region INJECAO RAPIDA V2

        void GetPulsoInicialPath(InjecaoRapidaV2 n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoInicialFieldPath", tempoRealRequest, m => m.VariacaoCargaRapida);
        }

        void GetPulsoMaximoPath(InjecaoRapidaV2 n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2TPSPulsoMaximoFieldPath", tempoRealRequest, m => m.PulsoMaximo);
        }

        void GetTemperaturaFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2TemperaturaFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTemperaturaBackToByte(m.Temperatura));
        }

        void GetPulsoInicialFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoInicialFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTempoInjecaoV2Back(m.PulsoInicial));
        }

        void GetPulsoIntermediarioFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoIntermediarioFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTempoInjecaoV2Back(m.PulsoIntermediario));
        }

        void GetRpmIntermediariaFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2RotacaoIntermediariaFrioFieldPath", tempoRealRequest, m => m.RotacaoIntermediaria);
        }

        void GetRpmMaximaFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2RotacaoMaximaFrioFieldPath", tempoRealRequest, m => m.RotacaoMaxima);
        }

        void GetManterPorFrioPath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2ManterPorFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempoInjecaoRapidaBack(m.TempoInjecaoRapida));
        }

        void GetTemperaturaQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2TemperaturaQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTemperaturaBackToByte(m.Temperatura));
        }

        void GetPulsoInicialQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoInicialQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTempoInjecaoV2Back(m.PulsoInicial));
        }

        void GetPulsoIntermediarioQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2PulsoIntermediarioQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceInjecaoRapidaTempoInjecaoV2Back(m.PulsoIntermediario));
        }

        void GetRpmIntermediariaQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2RotacaoIntermediariaQuenteFieldPath", tempoRealRequest, m => m.RotacaoIntermediaria);
        }

        void GetRpmMaximaQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2RotacaoMaximaQuenteFieldPath", tempoRealRequest, m => m.RotacaoMaxima);
        }

        void GetManterPorQuentePath(EstagioInjecaoRapida n)
        {
            OnPropertyChanged(n, "InjecaoRapidaV2ManterPorQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempoInjecaoRapidaBack(m.TempoInjecaoRapida));
        }

        #endregion

        #region Anti Lag

        void GetTpsAtuadorFordRacingPath(AtuadorFordV8 n)
        {
            OnPropertyChanged(n, "TpsAtuadorFordRacingFieldPath", tempoRealRequest, m => SfiProtocol.CoerceAntiLagTpsBack(m.TpsMinimo));
        }
        void GetRpmAtuadorFordRacingPath(AtuadorFordV8 n)
        {
            OnPropertyChanged(n, "RpmAtuadorFordRacingFieldPath", tempoRealRequest, m => m.RotacaoAtuacao);
        }

        #endregion

        #region START STOP

        private void GetConfiguracoes5StartStopPath(FuncaoStartStop n)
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

        private void GetTempoStartStopPath(FuncaoStartStop n)
        {
            OnPropertyChanged(n, "TempoStartStopFieldPath", tempoRealRequest, m => m.TempoMaxAcionamento);
        }

        #endregion START STOP
    }
}
