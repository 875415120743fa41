/*
 * Ties the sections of the map returned by GetMapaSfi to real-time writes. Once SetTempoReal has
 * run, a change to a watched property makes the service re-encode that setting and pass it to
 * OnPropertyChanged. That call also gets a field path string and the caller's request function.
 * SetTempoReal makes one subscription per setting through ObservarTempoReal, and each subscription
 * names the properties that trigger it. ObservarTempoReal filters change notifications by property
 * name and hands the observed object to the handler. Encoding lambdas run only when a notification
 * arrives, so they read the map's values as they stand at that moment.
 */
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.Helpers;
using InjecaoCompleta.Settings;
using LibUsbDotNet;
using LibUsbDotNet.Main;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace InjecaoCompleta.Services.DeviceEFI
{
  internal partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService
  {
    #region SetTempoReal
    /// <summary>
    /// Registers every real-time subscription; tempoRealRequest is captured and forwarded on each
    /// send. Most lines use the handler overload so they can call OnPropertyChanged directly. That
    /// lets the encoded value be a non-byte type and lets an extra trailing argument be passed.
    /// Only the SinalIgnicao entry goes through the overload that takes a field path and a
    /// byte-returning coercion.
    /// </summary>
    private void SetTempoReal(Func<string, object, TempoRealRequestResponse> tempoRealRequest)
    {
      // The map is fetched once, and every lambda below captures this reference. Section objects
      // passed as the model are resolved now, at subscription time. Other sections named inside
      // the coercion lambdas are read again through mapaSfi on every change.
      var mapaSfi = GetMapaSfi();

      // Configuracoes2 packs flags from several sections into one byte, but only a change to
      // SinalIgnicao triggers a send. The other inputs (injection map type, phase edge, anti-lag,
      // probe sensor, datalogger start, and the rest) are taken from their current values. A
      // change in those sections alone does not go out through this subscription.
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, "Configuracoes2", tempoRealRequest,
        m => SfiProtocol.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, mapaSfi.ConfiguracoesIgnicao.SensorRodaFonica, mapaSfi.ConfiguracoesIgnicao.BordaFaseComando, mapaSfi.ConfiguracoesIgnicao.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, m.SinalIgnicao),
        nameof(ConfiguracoesIgnicao.SinalIgnicao));

      // Configuracoes4 is recomputed when any of the three listed ignition properties changes.
      // TipoMapaIgnicao, SincronismoFase and TipoMotor come from the observed object. The
      // remaining inputs come from other sections, including the second fan stage, so Estagios
      // must hold at least two entries when this fires.
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao,
        n => OnPropertyChanged(n, "Configuracoes4", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes4Back(m.TipoMapaIgnicao, m.SincronismoFase, mapaSfi.ConfiguracoesInjecao.SincronismoInjecao, m.TipoMotor, mapaSfi.NitroPwmConfig.CargaMapa, mapaSfi.ComandoVariavel.CargaMapa, mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado, mapaSfi.ComandoVariavel.ModoAcionamento)),
        nameof(ConfiguracoesIgnicao.TipoMapaIgnicao), nameof(ConfiguracoesIgnicao.SincronismoFase), nameof(ConfiguracoesIgnicao.TipoMotor));
      // Each reference voltage is converted by CoerceTensaoPorcentagemBack against the shared
      // SfiProtocol.TensaoReferencia constant. It is sent under its own field path, one
      // subscription per voltage.
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "TensaoRefRpmFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTensaoPorcentagemBack(m.TensaoRefRpm, SfiProtocol.TensaoReferencia)), nameof(ConfiguracoesIgnicao.TensaoRefRpm));
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "TensaoRefRpmAltaFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTensaoPorcentagemBack(m.TensaoRefRpmAlta, SfiProtocol.TensaoReferencia)), nameof(ConfiguracoesIgnicao.TensaoRefRpmAlta));
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "TensaoRefFaseFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTensaoPorcentagemBack(m.TensaoRefFase, SfiProtocol.TensaoReferencia)), nameof(ConfiguracoesIgnicao.TensaoRefFase));
      // Configuracoes3 bundles the rotation-sensor edge with settings from injection, nitro, boost
      // control, the first fan stage and the booster. Only BordaSensorRotacao changes trigger it
      // here.
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao,
        n => OnPropertyChanged(n, "Configuracoes3", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes3Back(mapaSfi.ConfiguracoesInjecao.SaidaBanca5, mapaSfi.ConfiguracoesInjecao.CargaCorrecaoSonda, mapaSfi.NitroPwmConfig.AtivacaoNitro, m.BordaSensorRotacao, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao, mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento)),
        nameof(ConfiguracoesIgnicao.BordaSensorRotacao));
      // The sensitivity is sent shifted down by one; for example, a value of 3 is written as 2.
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "SensibilidadeSensorRotacaoFieldPath", tempoRealRequest, m => (byte)(m.SensibilidadeSensorRotacao - 1)), nameof(ConfiguracoesIgnicao.SensibilidadeSensorRotacao));
      // The tooth positions for both phases are forwarded unchanged. Each position has its own
      // field path and trigger property.
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "FaseDenteInicialFieldPath", tempoRealRequest, m => m.DenteInicial), nameof(ConfiguracoesIgnicao.DenteInicial));
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "FaseDenteFinalFieldPath", tempoRealRequest, m => m.DenteFinal), nameof(ConfiguracoesIgnicao.DenteFinal));
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "Fase2DenteInicialFieldPath", tempoRealRequest, m => m.DenteInicialFase2), nameof(ConfiguracoesIgnicao.DenteInicialFase2));
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "Fase2DenteFinalFieldPath", tempoRealRequest, m => m.DenteFinalFase2), nameof(ConfiguracoesIgnicao.DenteFinalFase2));
      // Configuracoes5 combines flags from nitro, timed output, boost control, post-two-step cut,
      // drag cut, start-stop and speed control with MultiplosDentes. Only MultiplosDentes triggers
      // it.
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao,
        n => OnPropertyChanged(n, "Configuracoes5FieldPath", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoes5Back(mapaSfi.NitroPwmConfig.EnablePorcentagemNitroMarchas, mapaSfi.SaidaTemporizada.AcionarComReducaoDaCarga, mapaSfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga, mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga, mapaSfi.CorteArrancada.ModoAvancado, mapaSfi.StartStop.Modo, mapaSfi.ControleVelocidade.Ativacao, mapaSfi.ConfiguracoesIgnicao.MultiplosDentes)),
        nameof(ConfiguracoesIgnicao.MultiplosDentes));
      // The low and high RPM filters are forwarded as they are.
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "FiltroRpmBaixoFieldPath", tempoRealRequest, m => m.FiltroRpmBaixo), nameof(ConfiguracoesIgnicao.FiltroRpmBaixo));
      ObservarTempoReal(mapaSfi.ConfiguracoesIgnicao, n => OnPropertyChanged(n, "FiltroRpmAltoFieldPath", tempoRealRequest, m => m.FiltroRpmAlto), nameof(ConfiguracoesIgnicao.FiltroRpmAlto));

      // Two properties trigger this subscription, but the value sent is computed from
      // AtrasoCorteTPS alone. Changing SegundosAtivacao therefore resends the current TPS delay.
      ObservarTempoReal(mapaSfi.CorteDesaceleracao, n => OnPropertyChanged(n, "CorteDesaceleracaoAtraso", tempoRealRequest, m => SfiProtocol.CoerceAtrasoCorteTpsBack(m.AtrasoCorteTPS)), nameof(CorteDesaceleracao.AtrasoCorteTPS), nameof(CorteDesaceleracao.SegundosAtivacao));
      ObservarTempoReal(mapaSfi.CorteDesaceleracao, n => OnPropertyChanged(n, "CorteDesaceleracaoRPM", tempoRealRequest, m => m.RotacaoCorteTPS), nameof(CorteDesaceleracao.RotacaoCorteTPS));

      // From here the CheckControl alarm settings follow. Thresholds go through their own Coerce
      // helpers or pass through unchanged. The alarm action values go raw, and each alarm delay is
      // encoded by CoerceTempo100MsBack.
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "CheckControlPressao", tempoRealRequest, m => SfiProtocol.CoerceAvisoExcessoPressaoBack(m.AvisoExcessoPressao)), nameof(CheckControl.AvisoExcessoPressao));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "CheckControlRotacao", tempoRealRequest, m => m.AvisoExcessoRotacao), nameof(CheckControl.AvisoExcessoRotacao));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "CheckControlBicoAberto", tempoRealRequest, m => m.AvisoInjetorAberto), nameof(CheckControl.AvisoInjetorAberto));
      // The engine temperature and both oil-pressure alarms are narrowed to a byte by their
      // BackToByte helpers before sending.
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "CheckControlTemperatura", tempoRealRequest, m => SfiProtocol.CoerceAvisoTemperaturaMotorBackToByte(m.AvisoTemperaturaMotor)), nameof(CheckControl.AvisoTemperaturaMotor));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "CheckControlOleo", tempoRealRequest, m => SfiProtocol.CoerceCheckControlPressaoOleoDesligaMotorBackToByte(m.AlarmePressaoMinimaOleo)), nameof(CheckControl.AlarmePressaoMinimaOleo));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "CheckControlPressaoMinimaOleoSRpmFieldPath", tempoRealRequest, m => SfiProtocol.CoerceCheckControlPressaoOleoDesligaMotorBackToByte(m.AlarmePressaoMinimaOleoSRpm)), nameof(CheckControl.AlarmePressaoMinimaOleoSRpm));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "RotacaoModoSegurancaFieldPath", tempoRealRequest, m => m.RotacaoModoSeguranca), nameof(CheckControl.RotacaoModoSeguranca));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "RotacaoMinimaOleoFieldPath", tempoRealRequest, m => m.RotacaoMinimaOleo), nameof(CheckControl.RotacaoMinimaOleo));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "PressaoMinimaCombustivelFieldPath", tempoRealRequest, m => SfiProtocol.CoerceAlarmePressaoMinimaCombustivelBackToByte(n.PressaoMinimaCombustivel)), nameof(CheckControl.PressaoMinimaCombustivel));
      // Each alarm action has its own field path, and the value is sent exactly as stored on
      // CheckControl.
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "AcaoAlarmePressaoCombustivelFieldPath", tempoRealRequest, m => m.AcaoAlarmePressaoCombustivel), nameof(CheckControl.AcaoAlarmePressaoCombustivel));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "AcaoAlarmeMapInternoFieldPath", tempoRealRequest, m => m.AcaoAlarmeExcessoPressao), nameof(CheckControl.AcaoAlarmeExcessoPressao));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "AcaoAlarmeTempMotorFieldPath", tempoRealRequest, m => m.AcaoAlarmeExcessoTemperaturaMotor), nameof(CheckControl.AcaoAlarmeExcessoTemperaturaMotor));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "AcaoAlarmeBicoAbertoFieldPath", tempoRealRequest, m => m.AcaoAlarmeInjetorAberto), nameof(CheckControl.AcaoAlarmeInjetorAberto));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "AcaoAlarmePressaoOleoFieldPath", tempoRealRequest, m => m.AcaoAlarmePressaoMinimaOleo), nameof(CheckControl.AcaoAlarmePressaoMinimaOleo));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "AcaoAlarmeFaltaFaseFieldPath", tempoRealRequest, m => m.AcaoAlarmeFaltaFase), nameof(CheckControl.AcaoAlarmeFaltaFase));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "AcaoAlarmeRotacaoFieldPath", tempoRealRequest, m => m.AcaoAlarmeExcessoRotacao), nameof(CheckControl.AcaoAlarmeExcessoRotacao));
      // All six alarm delays share CoerceTempo100MsBack, so changing that helper affects every one
      // of them at once.
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "DelayAlarmePressaoTurboFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.DelayExcessoPressao)), nameof(CheckControl.DelayExcessoPressao));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "DelayAlarmeTempMotorFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.DelayExcessoTemperaturaMotor)), nameof(CheckControl.DelayExcessoTemperaturaMotor));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "DelayAlarmeCombFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.DelayPressaoMinimaCombustivel)), nameof(CheckControl.DelayPressaoMinimaCombustivel));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "DelayAlarmeOleoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.DelayPressaoMinimaOleoSRpm)), nameof(CheckControl.DelayPressaoMinimaOleoSRpm));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "DelayAlarmeOleoPartidaFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.DelayPressaoMinimaOleoPartida)), nameof(CheckControl.DelayPressaoMinimaOleoPartida));
      ObservarTempoReal(mapaSfi.CheckControl, n => OnPropertyChanged(n, "DelayAlarmeOleoRpmMinFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.DelayPressaoMinimaOleo)), nameof(CheckControl.DelayPressaoMinimaOleo));

      // ShiftModo's underlying value is cast to byte, so it must fit in 0–255.
      ObservarTempoReal(mapaSfi.ShiftLightControl, n => OnPropertyChanged(n, "ShiftModoFieldPath", tempoRealRequest, m => (byte)m.ShiftModo), nameof(ShiftLightControl.ShiftModo));
      ObservarTempoReal(mapaSfi.ShiftLightControl, n => OnPropertyChanged(n, "ShiftExtraFieldPath", tempoRealRequest, m => m.ShiftExtra), nameof(ShiftLightControl.ShiftExtra));
      // A single handler serves every shift-light stage. The stage's position in Estagios is
      // looked up on each change and passed as the trailing index argument, so the write targets
      // that stage's slot.
      Action<ShiftLightEstagio> rotacaoEstagio = n => OnPropertyChanged(n, "RotacoesEstagiosShiftFieldPath", tempoRealRequest, m => m.Rotacao, GetIndexOf(mapaSfi.ShiftLightControl.Estagios, n));
      // Only the stages present now are subscribed. Stages added to the collection later get no
      // handler.
      foreach (var estagio in mapaSfi.ShiftLightControl.Estagios)
        ObservarTempoReal(estagio, rotacaoEstagio, nameof(ShiftLightEstagio.Rotacao));

      // The rev limiter mode goes through CoerceModoLimitadorRotacaoBack, and the cut RPM is sent
      // raw.
      ObservarTempoReal(mapaSfi.LimitadorRotacao, n => OnPropertyChanged(n, "LimitadorRotacao", tempoRealRequest, m => SfiProtocol.CoerceModoLimitadorRotacaoBack(m.ModoLimitadorRotacao)), nameof(LimitadorRotacao.ModoLimitadorRotacao));
      ObservarTempoReal(mapaSfi.LimitadorRotacao, n => OnPropertyChanged(n, "LimitadorRotacaoRPM", tempoRealRequest, m => m.RotacaoCorte), nameof(LimitadorRotacao.RotacaoCorte));
      ObservarTempoReal(mapaSfi.LimitadorRotacao, n => OnPropertyChanged(n, "CorteIgnicaoRpmFieldPath", tempoRealRequest, m => m.RotacaoPonto, 1), nameof(LimitadorRotacao.RotacaoPonto));
      // The ignition retard is scaled by ten and truncated to ushort; for example, 2.5 becomes 25.
      ObservarTempoReal(mapaSfi.LimitadorRotacao, n => OnPropertyChanged(n, "CorteIgnicaoPontoFieldPath", tempoRealRequest, m => (ushort)(m.AtrasoPonto * 10), 1), nameof(LimitadorRotacao.AtrasoPonto));
      ObservarTempoReal(mapaSfi.LimitadorRotacao, n => OnPropertyChanged(n, "CorteIgnicaoPorcentagemFieldPath", tempoRealRequest, m => m.PorcentagemCorte, 1), nameof(LimitadorRotacao.PorcentagemCorte));
      ObservarTempoReal(mapaSfi.LimitadorRotacao, n => OnPropertyChanged(n, "CorrecaoInjecaoLimitadorFieldPath", tempoRealRequest, m => m.CorrecaoInjecao), nameof(LimitadorRotacao.CorrecaoInjecao));
      ObservarTempoReal(mapaSfi.LimitadorRotacao, n => OnPropertyChanged(n, "PreCorteLimitadorRpmFieldPath", tempoRealRequest, m => m.PreCorteLimitadorRpm), nameof(LimitadorRotacao.PreCorteLimitadorRpm));
      // The pre-cut time is the only limiter value that is re-encoded, using
      // CoercePreCorteLimitadorTempoBack. The pre-cut RPM and injection correction are forwarded
      // raw.
      ObservarTempoReal(mapaSfi.LimitadorRotacao, n => OnPropertyChanged(n, "PreCorteLimitadorTempoFieldPath", tempoRealRequest, m => SfiProtocol.CoercePreCorteLimitadorTempoBack(m.PreCorteLimitadorTempo)), nameof(LimitadorRotacao.PreCorteLimitadorTempo));

      // The three-step RPM and enrichment are sent raw. The ignition point goes through
      // CoercePontoIgnicaoBack, and the target pressure goes through a short-returning coercion.
      ObservarTempoReal(mapaSfi.ThreeStep, n => OnPropertyChanged(n, "ThreeStepRpmFieldPath", tempoRealRequest, m => m.RotacaoCorteThreeStep), nameof(ThreeStep.RotacaoCorteThreeStep));
      ObservarTempoReal(mapaSfi.ThreeStep, n => OnPropertyChanged(n, "ThreeStepPontoFieldPath", tempoRealRequest, m => SfiProtocol.CoercePontoIgnicaoBack(m.PontoIgnicaoThreeStep)), nameof(ThreeStep.PontoIgnicaoThreeStep));
      ObservarTempoReal(mapaSfi.ThreeStep, n => OnPropertyChanged(n, "ThreeStepCorrecaoInjecaoFieldPath", tempoRealRequest, m => m.EnriquecimentoThreeStep), nameof(ThreeStep.EnriquecimentoThreeStep));
      ObservarTempoReal(mapaSfi.ThreeStep, n => OnPropertyChanged(n, "ThreeStepPressaoAlvoFieldPath", tempoRealRequest, m => SfiProtocol.CoercePressaoAlvoThreeStepBackToShort(m.PressaoAlvoThreeStep)), nameof(ThreeStep.PressaoAlvoThreeStep));

      // The drag-cut settings follow: RPM, correction activation and TPS are sent raw. The
      // ignition point uses the same CoercePontoIgnicaoBack encoding as the three-step entry.
      ObservarTempoReal(mapaSfi.CorteArrancada, n => OnPropertyChanged(n, "PosTwoStepRpmInicialFieldPath", tempoRealRequest, m => m.RotacaoCorte), nameof(CorteArrancada.RotacaoCorte));
      ObservarTempoReal(mapaSfi.CorteArrancada, n => OnPropertyChanged(n, "CorteArrancadaRPMCorrecao", tempoRealRequest, m => m.AtivacaoCorrecoes), nameof(CorteArrancada.AtivacaoCorrecoes));
      ObservarTempoReal(mapaSfi.CorteArrancada, n => OnPropertyChanged(n, "CorteArrancadaEnriquecimento", tempoRealRequest, m => n.Enriquecimento), nameof(CorteArrancada.Enriquecimento));
      ObservarTempoReal(mapaSfi.CorteArrancada, n => OnPropertyChanged(n, "CorteArrancadaPonto", tempoRealRequest, m => SfiProtocol.CoercePontoIgnicaoBack(m.PontoIgnicao)), nameof(CorteArrancada.PontoIgnicao));
      ObservarTempoReal(mapaSfi.CorteArrancada, n => OnPropertyChanged(n, "CorteArrancadaTPS", tempoRealRequest, m => m.TpsTwoStep), nameof(CorteArrancada.TpsTwoStep));
    }

    /// <summary>
    /// Convenience overload for settings that encode to a single byte. It builds the handler that
    /// sends under fieldPath and delegates to the handler overload.
    /// </summary>
    private void ObservarTempoReal<T>(T model, string fieldPath, Func<string, object, TempoRealRequestResponse> tempoRealRequest, Func<T, byte> coerce, params string[] propertyNames) where T : INotifyPropertyChanged
    {
      ObservarTempoReal(model, n => OnPropertyChanged(n, fieldPath, tempoRealRequest, coerce), propertyNames);
    }

    /// <summary>
    /// Filters the notifications that reach the handler registered through Observar. The handler
    /// runs only for the property names listed. An empty list means it never runs. A null or empty
    /// PropertyName also matches nothing, so a change notification that does not name a property
    /// sends nothing.
    /// </summary>
    private void ObservarTempoReal<T>(T model, Action<T> handler, params string[] propertyNames) where T : INotifyPropertyChanged
    {
      // The captured model, not the event's sender, is passed to the handler. The lambdas
      // therefore always read the object that was subscribed.
      Observar(model, (sender, e) =>
      {
        if (propertyNames.Contains(e.PropertyName))
          handler(model);
      });
    }
    #endregion
  }
}
