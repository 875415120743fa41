/*
 * Sends each edited engine-map setting to the module. Every handler takes the changed model object
 * and picks the device field it belongs to by a path string. It then hands
 * servico.OnPropertyChanged that object, the shared tempoRealRequest, and a selector that turns
 * the object into the value to send. Single settings go through alone, some converted first by an
 * SfiProtocol Coerce...Back helper. Several flags share packed fields (Configuracoes through
 * Configuracoes4), so their handlers rebuild the whole packed value from the changed object plus
 * the other sections of mapaSfi. Some packed selectors are built once and kept in fields for
 * reuse.
 */
using InjecaoCompleta.Model;
using Microsoft.Practices.Prism.ViewModel;
using System;
using Util = InjecaoCompleta.Services.Helpers.SfiProtocol;

namespace InjecaoCompleta.Services.DeviceEFI
{
    internal partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService, IDisposable
    {
        private sealed partial class FieldPathSenders
        {
            /// <summary>
            /// Idle handlers: each passes its stepper-motor or idle value straight through with no
            /// conversion step, keyed by its own path string.
            /// </summary>
            internal void OnMarchaLentaMotorPassoAbrirACChanged(MarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MotorPassoAbrirACFieldPath", tempoRealRequest, m => m.MotorPassoAbrirAC);
            }

            internal void OnMarchaLentaMotorPassoAbrirTpsAltoChanged(MarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MotorPassoAbrirTpsAltoFieldPath", tempoRealRequest, m => m.MotorPassoAbrirTpsAlto);
            }

            internal void OnMarchaLentaMotorPassoAbrirFrioChanged(MarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MotorPassoAbrirFrioFieldPath", tempoRealRequest, m => m.MotorPassoAbrirFrio);
            }

            internal void OnMarchaLentaMotorPassoEnriquecimentoChanged(MarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MotorPassoEnriquecimentoFieldPath", tempoRealRequest, m => m.MotorPassoEnriquecimento);
            }

            internal void OnMarchaLentaRpmArCondicionadoChanged(MarchaLenta n)
            {
                // The path string is the field identifier given to servico.OnPropertyChanged and
                // does not always match the property name. Examples are
                // "MarchaLentaRpmArCondicionado" for RpmArCondicionado, and elsewhere
                // "FalhaFonicao" and "MaximaRotacao", so keep each literal exactly as written
                // rather than deriving it.
                servico.OnPropertyChanged(n, "MarchaLentaRpmArCondicionado", tempoRealRequest, m => m.RpmArCondicionado);
            }

            internal void OnInjecaoRapidaMotorFrioChanged(InjecaoRapida n)
            {
                servico.OnPropertyChanged(n, "InjecaoRapidaMotorFrio", tempoRealRequest, m => m.MotorFrio);
            }

            internal void OnInjecaoRapidaPulsoMaximoChanged(InjecaoRapida n)
            {
                // PulsoMaximo and PulsoIntermediario use CoerceInjecaoRapidaTempoInjecaoBack,
                // while TempoInjecaoRapida and DebitoTempo use CoerceTempoInjecaoRapidaBack. These
                // are two different helpers, so match the one already used by a related field when
                // adding another time value.
                servico.OnPropertyChanged(n, "InjecaoRapidaPulsoMaximo", tempoRealRequest, m => Util.CoerceInjecaoRapidaTempoInjecaoBack(m.PulsoMaximo));
            }

            internal void OnInjecaoRapidaPulsoTotalChanged(InjecaoRapida n)
            {
                servico.OnPropertyChanged(n, "InjecaoRapidaPulsoTotal", tempoRealRequest, m => m.PulsoTotal);
            }

            internal void OnInjecaoRapidaRpmChanged(InjecaoRapida n)
            {
                servico.OnPropertyChanged(n, "InjecaoRapidaRPMMaximo", tempoRealRequest, m => m.RPM);
            }

            internal void OnInjecaoRapidaTempoInjecaoRapidaChanged(InjecaoRapida n)
            {
                servico.OnPropertyChanged(n, "TempoInjecaoRapidaFieldPath", tempoRealRequest, m => Util.CoerceTempoInjecaoRapidaBack(m.TempoInjecaoRapida));
            }

            internal void OnInjecaoRapidaVariacaoCargaRapidaChanged(InjecaoRapida n)
            {
                servico.OnPropertyChanged(n, "VariacaoCargaRapidaFieldPath", tempoRealRequest, m => m.VariacaoCargaRapida);
            }

            internal void OnInjecaoRapidaRotacaoIntermediariaChanged(InjecaoRapida n)
            {
                servico.OnPropertyChanged(n, "InjecaoRapidaRotacaoIntermediariaPath", tempoRealRequest, m => m.RotacaoIntermediaria);
            }

            internal void OnInjecaoRapidaPulsoIntermediarioChanged(InjecaoRapida n)
            {
                servico.OnPropertyChanged(n, "InjecaoRapidaPulsoIntermediarioPath", tempoRealRequest, m => Util.CoerceInjecaoRapidaTempoInjecaoBack(m.PulsoIntermediario));
            }

            internal void OnDebitoRpmMaximoChanged(DebitoCombustivel n)
            {
                servico.OnPropertyChanged(n, "DebitoRpmMaximoFieldPath", tempoRealRequest, m => m.DebitoRpmMaximo);
            }

            internal void OnDebitoVariacaoCargaChanged(DebitoCombustivel n)
            {
                servico.OnPropertyChanged(n, "DebitoVariacaoCargaFieldPath", tempoRealRequest, m => m.DebitoVariacaoCarga);
            }

            internal void OnDebitoPorcentagemChanged(DebitoCombustivel n)
            {
                servico.OnPropertyChanged(n, "DebitoPorcentagemFieldPath", tempoRealRequest, m => m.DebitoPorcentagem);
            }

            internal void OnDebitoTempoChanged(DebitoCombustivel n)
            {
                servico.OnPropertyChanged(n, "DebitoTempoFieldPath", tempoRealRequest, m => Util.CoerceTempoInjecaoRapidaBack(m.DebitoTempo));
            }

            internal void OnInjecaoDeadTimeInjetoresChanged(ConfiguracoesInjecao n)
            {
                // DeadTimeInjetores goes through the general CoerceTempoBack rather than either
                // fast-injection time helper.
                servico.OnPropertyChanged(n, "DeadtimeInjetores", tempoRealRequest, m => Util.CoerceTempoBack(m.DeadTimeInjetores));
            }

            internal void OnInjecaoModoInjecaoChanged(ConfiguracoesInjecao n)
            {
                servico.OnPropertyChanged(n, "InjecaoModoInjecao", tempoRealRequest, m => Util.CoerceModoInjecaoBack(m.ModoInjecao));
            }

            internal void OnInjecaoPressaoMaximaTurboChanged(ConfiguracoesInjecao n)
            {
                servico.OnPropertyChanged(n, "PressaoMaximoTurbo", tempoRealRequest, m => Util.CoercePressaoMaximaTurboBackToByte(m.PressaoMaximaTurbo));
            }

            internal void OnInjecaoRotacaoMaximaChanged(ConfiguracoesInjecao n)
            {
                servico.OnPropertyChanged(n, "MaximaRotacao", tempoRealRequest, m => m.RotacaoMaxima);
            }

            internal void OnInjecaoSaidaBanca5Changed(ConfiguracoesInjecao n)
            {
                // Configuracoes3 packs seven inputs: SaidaBanca5 and CargaCorrecaoSonda come from
                // the changed object, while nitro activation, rotation-sensor edge, traction
                // pressure mode, stage 0 air-conditioning drive and booster drive are read from
                // mapaSfi. The selector is created on the first call and stored in
                // configuracoes3SaidaBanca5. It reads mapaSfi each time it is invoked, so reusing
                // it still picks up current values.
                servico.OnPropertyChanged(n, "Configuracoes3", tempoRealRequest, configuracoes3SaidaBanca5 ?? (configuracoes3SaidaBanca5 = m => Util.CoerceConfiguracoes3Back(m.SaidaBanca5, m.CargaCorrecaoSonda, mapaSfi.NitroPwmConfig.AtivacaoNitro, mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao, mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento)));
            }

            internal void OnInjecaoTipoInjecaoMotorChanged(ConfiguracoesInjecao n)
            {
                servico.OnPropertyChanged(n, "InjecaoTipoMotor", tempoRealRequest, m => Util.CoerceTipoInjecaoMotorBack(m.TipoInjecaoMotor));
            }

            internal void OnInjecaoTipoMarchaLentaChanged(ConfiguracoesInjecao n)
            {
                // Configuracoes packs ten inputs: the module version from servico, TipoMarchaLenta
                // and TipoInjecaoRapida from n, and the rest from mapaSfi, including IsConectado
                // checks on the motor and air temperature inputs. This selector is not stored in a
                // field. It is identical to the one in OnInjecaoTipoInjecaoRapidaChanged because
                // both flags land in the same packed field.
                servico.OnPropertyChanged(n, "Configuracoes", tempoRealRequest, m => Util.CoerceConfiguracoesBack(servico.VersaoModulo, m.TipoMarchaLenta, m.TipoInjecaoRapida, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout));
            }

            internal void OnInjecaoTipoMapaInjecaoChanged(ConfiguracoesInjecao n)
            {
                // Configuracoes2 packs eight inputs; only TipoMapaInjecao comes from n. The other
                // seven come from mapaSfi: phonic wheel sensor, cam phase edge, ignition output
                // type, anti-lag, probe choice, datalogger start and ignition signal. The
                // ignition-side handlers build the same field but take their three ignition flags
                // from their own argument and TipoMapaInjecao from mapaSfi.
                servico.OnPropertyChanged(n, "Configuracoes2", tempoRealRequest, configuracoes2TipoMapaInjecao ?? (configuracoes2TipoMapaInjecao = m => Util.CoerceConfiguracoes2Back(m.TipoMapaInjecao, mapaSfi.ConfiguracoesIgnicao.SensorRodaFonica, mapaSfi.ConfiguracoesIgnicao.BordaFaseComando, mapaSfi.ConfiguracoesIgnicao.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)));
            }

            internal void OnInjecaoTipoInjecaoRapidaChanged(ConfiguracoesInjecao n)
            {
                servico.OnPropertyChanged(n, "Configuracoes", tempoRealRequest, m => Util.CoerceConfiguracoesBack(servico.VersaoModulo, m.TipoMarchaLenta, m.TipoInjecaoRapida, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout));
            }

            internal void OnInjecaoCargaCorrecaoSondaChanged(ConfiguracoesInjecao n)
            {
                // This is the same Configuracoes3 builder as for SaidaBanca5, but it is kept in
                // its own field, so each handler caches its selector independently of the other.
                servico.OnPropertyChanged(n, "Configuracoes3", tempoRealRequest, configuracoes3CargaCorrecaoSonda ?? (configuracoes3CargaCorrecaoSonda = m => Util.CoerceConfiguracoes3Back(m.SaidaBanca5, m.CargaCorrecaoSonda, mapaSfi.NitroPwmConfig.AtivacaoNitro, mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao, mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento)));
            }

            internal void OnInjecaoSincronismoInjecaoChanged(ConfiguracoesInjecao n)
            {
                // Configuracoes4 packs eight inputs; only SincronismoInjecao comes from n. This
                // selector reads stage index 1 of Eletroventilador.Estagios while Configuracoes3
                // reads stage 0, so both stages have to be present whenever either selector runs.
                servico.OnPropertyChanged(n, "Configuracoes4", tempoRealRequest, configuracoes4SincronismoInjecao ?? (configuracoes4SincronismoInjecao = m => Util.CoerceConfiguracoes4Back(mapaSfi.ConfiguracoesIgnicao.TipoMapaIgnicao, mapaSfi.ConfiguracoesIgnicao.SincronismoFase, m.SincronismoInjecao, mapaSfi.ConfiguracoesIgnicao.TipoMotor, mapaSfi.NitroPwmConfig.CargaMapa, mapaSfi.ComandoVariavel.CargaMapa, mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado, mapaSfi.ComandoVariavel.ModoAcionamento)));
            }

            internal void OnSelecaoMapaInjecaoChanged(SelecaoMapaField n)
            {
                // Only this handler passes a fifth argument, the position of n inside
                // mapaSfi.ConfiguracoesInjecao.SelecaoMapaInjecao as found by servico.GetIndexOf,
                // which carries which entry of that collection changed. The supplementary map
                // selection below sends Value with no index.
                servico.OnPropertyChanged(n, "SelecaoMapaInjecao", tempoRealRequest, m => m.Value, servico.GetIndexOf(mapaSfi.ConfiguracoesInjecao.SelecaoMapaInjecao, n));
            }

            internal void OnSelecaoMapaSuplementarChanged(SelecaoMapaField n)
            {
                servico.OnPropertyChanged(n, "SelecaoMapaSuplementarFieldPath", tempoRealRequest, m => m.Value);
            }

            internal void OnIgnicaoAjusteDistribuidorChanged(ConfiguracoesIgnicao n)
            {
                // Distributor offset, first-tooth alignment, both dwell values, cam phase and
                // distributor window each pass through their own Coerce...Back helper before being
                // sent.
                servico.OnPropertyChanged(n, "OffsetDistribuidor", tempoRealRequest, m => Util.CoerceAjusteDistribuidorBack(m.AjusteDistribuidor));
            }

            internal void OnIgnicaoAlinhamentoPrimeiroDenteChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "AlinhamentoDente", tempoRealRequest, m => Util.CoerceAlinhamentoPrimeiroDenteBack(m.AlinhamentoPrimeiroDente));
            }

            internal void OnIgnicaoAlinhamentoRodaChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "AlinhamentoRoda", tempoRealRequest, m => m.AlinhamentoRoda);
            }

            internal void OnIgnicaoSensorRodaFonicaChanged(ConfiguracoesIgnicao n)
            {
                // SensorRodaFonica, BordaFaseComando and TipoSaidaIgnicao each trigger a full
                // Configuracoes2 send with all three read from n. SinalIgnicao belongs to the same
                // class but is read from mapaSfi here, not from n. Each of the three handlers
                // keeps its own cached selector.
                servico.OnPropertyChanged(n, "Configuracoes2", tempoRealRequest, configuracoes2SensorRodaFonica ?? (configuracoes2SensorRodaFonica = m => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)));
            }

            internal void OnIgnicaoDwellFinalChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "DwellIgnicaoFinal", tempoRealRequest, m => Util.CoerceDwellFinalBack(m.DwellFinal));
            }

            internal void OnIgnicaoDwellInicialChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "DwellIgnicaoInicial", tempoRealRequest, m => Util.CoerceDwellInicialBack(m.DwellInicial));
            }

            internal void OnIgnicaoFaseComandoChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "FaseComando", tempoRealRequest, m => Util.CoerceFaseComandoBack(m.FaseComando));
            }

            internal void OnIgnicaoJanelaDistribuidorChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "GrauJanela", tempoRealRequest, m => Util.CoerceJanelaDistribuidorBack(m.JanelaDistribuidor));
            }

            internal void OnIgnicaoNumeroCilindrosChanged(ConfiguracoesIgnicao n)
            {
                // Cylinder count, tooth count, missing-tooth count and wheel alignment go out
                // unconverted.
                servico.OnPropertyChanged(n, "NumeroCilindros", tempoRealRequest, m => m.NumeroCilindros);
            }

            internal void OnIgnicaoNumeroDentesFonicaChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "DentesFonica", tempoRealRequest, m => m.NumeroDentesFonica);
            }

            internal void OnIgnicaoNumeroFalhasFonicaChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "FalhaFonicao", tempoRealRequest, m => m.NumeroFalhasFonica);
            }

            internal void OnIgnicaoBordaFaseComandoChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "Configuracoes2", tempoRealRequest, configuracoes2BordaFaseComando ?? (configuracoes2BordaFaseComando = m => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)));
            }

            internal void OnIgnicaoTipoSaidaIgnicaoChanged(ConfiguracoesIgnicao n)
            {
                servico.OnPropertyChanged(n, "Configuracoes2", tempoRealRequest, configuracoes2TipoSaidaIgnicao ?? (configuracoes2TipoSaidaIgnicao = m => Util.CoerceConfiguracoes2Back(mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao, m.SensorRodaFonica, m.BordaFaseComando, m.TipoSaidaIgnicao, mapaSfi.AntiLag.Ativo, mapaSfi.MapaSondaMAP.SensorSonda.Choice, mapaSfi.DataloggerConfig.IniciarDataLogger, mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)));
            }

            internal void OnIgnicaoTipoIgnicaoChanged(ConfiguracoesIgnicao n)
            {
                // TipoIgnicao is sent under the "SinalIgnicao" path. The SinalIgnicao property
                // itself is handled separately below and feeds the packed Configuracoes fields
                // instead.
                servico.OnPropertyChanged(n, "SinalIgnicao", tempoRealRequest, m => Util.CoerceTipoIgnicaoBack(m.TipoIgnicao));
            }

            internal void OnIgnicaoConfiguracoes4Changed(ConfiguracoesIgnicao n)
            {
                // This handler reads TipoMapaIgnicao, SincronismoFase and TipoMotor from n and
                // SincronismoInjecao from mapaSfi. It mirrors the injection-side Configuracoes4
                // handler, which takes SincronismoInjecao from its argument and the ignition
                // values from mapaSfi.
                servico.OnPropertyChanged(n, "Configuracoes4", tempoRealRequest, configuracoes4Ignicao ?? (configuracoes4Ignicao = m => Util.CoerceConfiguracoes4Back(m.TipoMapaIgnicao, m.SincronismoFase, mapaSfi.ConfiguracoesInjecao.SincronismoInjecao, m.TipoMotor, mapaSfi.NitroPwmConfig.CargaMapa, mapaSfi.ComandoVariavel.CargaMapa, mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado, mapaSfi.ComandoVariavel.ModoAcionamento)));
            }

            internal void OnIgnicaoSinalIgnicaoChanged(ConfiguracoesIgnicao n)
            {
                // SinalIgnicao feeds two packed fields, so one change triggers two sends:
                // Configuracoes first, then Configuracoes2. Dropping either call would leave that
                // packed field unsent after a signal change. Here the injection flags come from
                // mapaSfi and only SinalIgnicao comes from n.
                servico.OnPropertyChanged(n, "Configuracoes", tempoRealRequest, configuracoesSinalIgnicao ?? (configuracoesSinalIgnicao = m => Util.CoerceConfiguracoesBack(servico.VersaoModulo, mapaSfi.ConfiguracoesInjecao.TipoMarchaLenta, mapaSfi.ConfiguracoesInjecao.TipoInjecaoRapida, m.SinalIgnicao, mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao, mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor), mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr), mapaSfi.ComandoVariavel.TipoControle, mapaSfi.ConfiguracoesCan.EnviarMedidores, mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout)));
                // The Configuracoes2 selector here is the method group CoerceConfiguracoes2Back
                // rather than a lambda, and it is stored in configuracoes2SinalIgnicao on first
                // use.
                servico.OnPropertyChanged(n, "Configuracoes2", tempoRealRequest, configuracoes2SinalIgnicao ?? (configuracoes2SinalIgnicao = CoerceConfiguracoes2Back));
            }
        }
    }
}
