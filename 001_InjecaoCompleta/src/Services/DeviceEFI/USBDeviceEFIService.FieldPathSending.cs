/*
 * Converts a single edited setting into the value that is sent for it. A field-path string names
 * the setting, and the model object carries its new value. SendFieldPath matches the path, casts
 * the model to the type that owns that setting, and hands OnPropertyChanged four things: the
 * model, a key name, the caller's tempoRealRequest delegate and a selector lambda that computes
 * the outgoing value. Some selectors also need a slot index. Most selectors read one model
 * property, sometimes through an SfiProtocol conversion. The Configuracoes* cases instead combine
 * one model property with several settings read from the current mapaSfi map, so that map must
 * hold the other current values.
 */
using InjecaoCompleta.Model;
using ALMETO.Controls;
using ALMETO.Core;
using ALMETO.Infrastructure;
using InjecaoCompleta.Services.Helpers;
using LibUsbDotNet;
using LibUsbDotNet.DeviceNotify;
using LibUsbDotNet.Main;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.IO;
using System.Windows.Threading;

namespace InjecaoCompleta.Services.DeviceEFI
{
    partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService, IDisposable
    {
        #region Field Path Sending

        /// <summary>
        /// Dispatches one field path to the matching OnPropertyChanged call. The model's runtime
        /// type must match the cast in the chosen case, or the cast throws InvalidCastException
        /// before anything is sent. mapaSfi is read only inside the selectors of the
        /// combined-configuration cases, where it supplies the settings that are not on the model.
        /// Because the method is protected virtual, a subclass can replace the whole mapping.
        /// </summary>
        protected virtual void SendFieldPath(object model, string fieldPath, SFI mapaSfi, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            // The match is on the exact, case-sensitive string, so a path that differs in any
            // character reaches the default branch and produces no call.
            switch (fieldPath)
            {
                // The key sent is the same string as the case label here and in every case except
                // the indexed correction paths below.
                case "Configuracoes2":
                    // The selector combines seven settings taken from mapaSfi with the model's
                    // Choice into one value, via CoerceConfiguracoes2Back. The arguments are
                    // positional, so their order must match that method's parameter list. Every
                    // value except Choice is read from mapaSfi when the selector runs.
                    OnPropertyChanged((SensorSonda)model,
                            "Configuracoes2",
                            tempoRealRequest,
                        m =>
                            SfiProtocol.CoerceConfiguracoes2Back(
                                mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao,
                                   mapaSfi.ConfiguracoesIgnicao.SensorRodaFonica,
                                   mapaSfi.ConfiguracoesIgnicao.BordaFaseComando,
                                   mapaSfi.ConfiguracoesIgnicao.TipoSaidaIgnicao,
                                   mapaSfi.AntiLag.Ativo,
                                   m.Choice,
                                   mapaSfi.DataloggerConfig.IniciarDataLogger,
                                   mapaSfi.ConfiguracoesIgnicao.SinalIgnicao)
                        );
                    break;

                // SondaAlvoLimiteTemperatura is passed through unchanged, unlike the target limit
                // in the next case, which goes through a conversion first.
                case "SondaAlvoLimiteTemperaturaFieldPath":
                    OnPropertyChanged((SensorSonda)model,
                            "SondaAlvoLimiteTemperaturaFieldPath",
                            tempoRealRequest,
                        m =>
                            m.SondaAlvoLimiteTemperatura);
                    break;

                // The target limit is converted by CoerceSondaAlvoLimiteBackToUshort before it is
                // handed on.
                case "SondaAlvoLimiteFieldPath":
                    OnPropertyChanged((SensorSonda)model,
                            "SondaAlvoLimiteFieldPath",
                            tempoRealRequest,
                        m => 
                            SfiProtocol.CoerceSondaAlvoLimiteBackToUshort(m.SondaAlvoLimite));
                    break;

                // The bare path with no index uses index 0. The bracketed paths below reuse this
                // same key with indexes 1 to 7.
                case "CorrecoesIndividuaisSondaFieldPath":
                    // The correction value is cast to byte, so only its low eight bits survive if
                    // it is an integral value wider than a byte.
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                            "CorrecoesIndividuaisSondaFieldPath",
                            tempoRealRequest,
                        m => (byte)m.CorrecaoIndividual,
                            0);
                    break;

                // Channel selections use their own key, separate from the correction values, with
                // the same 0-to-7 index scheme.
                case "CorrecaoSondaIdsFieldPath":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                        "CorrecaoSondaIdsFieldPath",
                        tempoRealRequest,
                        m => (byte)m.CanalCorrecaoIndividual,
                        0);
                    break;

                // An indexed path is split into a base key plus a numeric index. For example,
                // "CorrecoesIndividuaisSondaFieldPath.[1].CorrecaoIndividual" becomes the key
                // "CorrecoesIndividuaisSondaFieldPath" with index 1.
                case "CorrecoesIndividuaisSondaFieldPath.[1].CorrecaoIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                            "CorrecoesIndividuaisSondaFieldPath",
                            tempoRealRequest,
                        m => (byte)m.CorrecaoIndividual,
                            1
                    );
                    break;

                // The indexed channel path ends in "CanalIndividual", but the value read is
                // CanalCorrecaoIndividual. The key again drops the bracket and suffix, and the
                // index, here 1, is passed on its own.
                case "CorrecaoSondaIdsFieldPath.[1].CanalIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                        "CorrecaoSondaIdsFieldPath",
                        tempoRealRequest,
                        m => (byte)m.CanalCorrecaoIndividual,
                        1
                    );
                    break;

                case "CorrecoesIndividuaisSondaFieldPath.[2].CorrecaoIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                            "CorrecoesIndividuaisSondaFieldPath",
                            tempoRealRequest,
                        m => (byte)m.CorrecaoIndividual,
                            2
                    );
                    break;

                case "CorrecaoSondaIdsFieldPath.[2].CanalIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                        "CorrecaoSondaIdsFieldPath",
                        tempoRealRequest,
                        m => (byte)m.CanalCorrecaoIndividual,
                        2
                    );
                    break;

                // Slot 3 follows the same pattern: a correction value cast to byte under the
                // shared key with index 3.
                case "CorrecoesIndividuaisSondaFieldPath.[3].CorrecaoIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                            "CorrecoesIndividuaisSondaFieldPath",
                            tempoRealRequest,
                        m => (byte)m.CorrecaoIndividual,
                            3
                    );
                    break;

                case "CorrecaoSondaIdsFieldPath.[3].CanalIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                        "CorrecaoSondaIdsFieldPath",
                        tempoRealRequest,
                        m => (byte)m.CanalCorrecaoIndividual,
                        3
                    );
                    break;

                case "CorrecoesIndividuaisSondaFieldPath.[4].CorrecaoIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                            "CorrecoesIndividuaisSondaFieldPath",
                            tempoRealRequest,
                        m => (byte)m.CorrecaoIndividual,
                            4
                    );
                    break;

                case "CorrecaoSondaIdsFieldPath.[4].CanalIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                        "CorrecaoSondaIdsFieldPath",
                        tempoRealRequest,
                        m => (byte)m.CanalCorrecaoIndividual,
                        4
                    );
                    break;

                case "CorrecoesIndividuaisSondaFieldPath.[5].CorrecaoIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                            "CorrecoesIndividuaisSondaFieldPath",
                            tempoRealRequest,
                        m => (byte)m.CorrecaoIndividual,
                            5
                    );
                    break;

                case "CorrecaoSondaIdsFieldPath.[5].CanalIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                        "CorrecaoSondaIdsFieldPath",
                        tempoRealRequest,
                        m => (byte)m.CanalCorrecaoIndividual,
                        5
                    );
                    break;

                case "CorrecoesIndividuaisSondaFieldPath.[6].CorrecaoIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                            "CorrecoesIndividuaisSondaFieldPath",
                            tempoRealRequest,
                        m => (byte)m.CorrecaoIndividual,
                            6
                    );
                    break;

                case "CorrecaoSondaIdsFieldPath.[6].CanalIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                        "CorrecaoSondaIdsFieldPath",
                        tempoRealRequest,
                        m => (byte)m.CanalCorrecaoIndividual,
                        6
                    );
                    break;

                // Index 7 is the highest slot matched. A path such as
                // "CorrecoesIndividuaisSondaFieldPath.[8].CorrecaoIndividual" has no case and
                // falls through to default.
                case "CorrecoesIndividuaisSondaFieldPath.[7].CorrecaoIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                            "CorrecoesIndividuaisSondaFieldPath",
                            tempoRealRequest,
                        m => (byte)m.CorrecaoIndividual,
                            7
                    );
                    break;

                // This is the last channel slot. Adding a slot means adding a matching pair of
                // correction and channel cases with the new index.
                case "CorrecaoSondaIdsFieldPath.[7].CanalIndividual":
                    OnPropertyChanged((CorrecaoIndividualSonda)model,
                        "CorrecaoSondaIdsFieldPath",
                        tempoRealRequest,
                        m => (byte)m.CanalCorrecaoIndividual,
                        7
                    );
                    break;

                // The two after-start injection settings come from the same model type and are
                // sent without conversion, under separate keys.
                case "EnriquecimentoAposPartida":
                    OnPropertyChanged((CorrecaoInjecaoAposPartida)model,
                            "EnriquecimentoAposPartida",
                            tempoRealRequest,
                        m => m.Enriquecimento
                        );
                    break;

                case "TempoAposPartida":
                    OnPropertyChanged((CorrecaoInjecaoAposPartida)model,
                            "TempoAposPartida",
                            tempoRealRequest,
                        m => m.ManterPor
                        );
                    break;

                // The quick injection adjustment percentage is converted by
                // CoerceAjusteRapidoBack, not sent as a raw percentage.
                case "AjusteRapidoInjecaoTotal":
                    OnPropertyChanged((CorrecaoDecimal)model,
                            "AjusteRapidoInjecaoTotal",
                            tempoRealRequest,
                        m => SfiProtocol.CoerceAjusteRapidoBack(m.Porcentagem)
                        );
                    break;

                // The quick ignition adjustment uses CoercePontoIgnicaoBack. NitroPonto and
                // CorteAquecimentoPonto below use the same conversion, so all three timing values
                // share one encoding.
                case "AjusteRapidoIgnicaoTotal":
                    OnPropertyChanged((PontoIgnicao)model,
                            "AjusteRapidoIgnicaoTotal",
                            tempoRealRequest,
                        m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto)
                        );
                    break;

                // Both nitro cases cast the model to Nitro. The timing retard goes through the
                // ignition-point conversion, while the enrichment is sent unchanged.
                case "NitroPonto":
                    OnPropertyChanged((Nitro)model,
                            "NitroPonto",
                            tempoRealRequest,
                        m => SfiProtocol.CoercePontoIgnicaoBack(m.AtrasoPonto)
                        );
                    break;

                case "NitroInjecao":
                    OnPropertyChanged((Nitro)model,
                        "NitroInjecao",
                        tempoRealRequest,
                        m => m.Enriquecimento
                    );
                    break;

                // The booster mode is cast to byte before it is handed on.
                case "BoosterModo":
                    OnPropertyChanged((Booster)model,
                        "BoosterModo",
                        tempoRealRequest,
                        m => (byte)m.Modo
                    );
                    break;

                // This case is reached with a Booster model. CoerceConfiguracoes3Back combines six
                // mapaSfi settings with the model's Acionamento. One of those settings is read
                // from Eletroventilador.Estagios[0], so the stage list must have at least one
                // entry when the selector runs.
                case "Configuracoes3":
                    OnPropertyChanged((Booster)model,
                           "Configuracoes3",
                            tempoRealRequest,
                        m => 
                            SfiProtocol.CoerceConfiguracoes3Back(
                                   mapaSfi.ConfiguracoesInjecao.SaidaBanca5,
                                   mapaSfi.ConfiguracoesInjecao.CargaCorrecaoSonda,
                                   mapaSfi.NitroPwmConfig.AtivacaoNitro,
                                   mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao,
                                   mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao,
                                   mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado,
                                   m.Acionamento)
                        );
                    break;

                // The three booster stages use identical selectors. Only the key, ending in 1, 2
                // or 3, tells the stages apart, because the EstagioBooster model itself carries no
                // stage number here.
                case "BoosterPressao1":
                    OnPropertyChanged((EstagioBooster)model,
                            "BoosterPressao1",
                            tempoRealRequest,
                        m => SfiProtocol.CoercePressaoBoosterControlBackToSByte(m.Pressao)
                        );
                    break;

                // Stage RPM is sent unchanged.
                case "BoosterRPM1":
                    OnPropertyChanged((EstagioBooster)model,
                        "BoosterRPM1",
                        tempoRealRequest,
                        m => m.RPM
                    );
                    break;

                // Stage time is converted with CoerceTempoBoosterBack.
                case "BoosterTempo1":
                    OnPropertyChanged((EstagioBooster)model,
                            "BoosterTempo1",
                            tempoRealRequest,
                        m => SfiProtocol.CoerceTempoBoosterBack(m.Tempo)
                        );
                    break;

                // Stage 2 repeats the stage-1 conversions under its own keys.
                case "BoosterPressao2":
                    OnPropertyChanged((EstagioBooster)model,
                            "BoosterPressao2",
                            tempoRealRequest,
                        m => SfiProtocol.CoercePressaoBoosterControlBackToSByte(m.Pressao)
                        );
                    break;

                case "BoosterRPM2":
                    OnPropertyChanged((EstagioBooster)model,
                        "BoosterRPM2",
                        tempoRealRequest,
                        m => m.RPM
                    );
                    break;

                case "BoosterTempo2":
                    OnPropertyChanged((EstagioBooster)model,
                            "BoosterTempo2",
                            tempoRealRequest,
                        m => SfiProtocol.CoerceTempoBoosterBack(m.Tempo)
                        );
                    break;

                // Stage 3 repeats the same conversions again.
                case "BoosterPressao3":
                    OnPropertyChanged((EstagioBooster)model,
                            "BoosterPressao3",
                            tempoRealRequest,
                        m => SfiProtocol.CoercePressaoBoosterControlBackToSByte(m.Pressao)
                        );
                    break;

                case "BoosterRPM3":
                    OnPropertyChanged((EstagioBooster)model,
                        "BoosterRPM3",
                        tempoRealRequest,
                        m => m.RPM
                    );
                    break;

                case "BoosterTempo3":
                    OnPropertyChanged((EstagioBooster)model,
                            "BoosterTempo3",
                            tempoRealRequest,
                        m => SfiProtocol.CoerceTempoBoosterBack(m.Tempo)
                        );
                    break;

                // The variable-command TPS threshold and RPM are sent unchanged. Only the
                // frequency goes through a conversion.
                case "ComandoVariavelTPS":
                    OnPropertyChanged((ComandoVariavel)model,
                            "ComandoVariavelTPS",
                            tempoRealRequest,
                        m => m.AtivarTPSEm
                        );
                    break;

                case "ComandoVariavelRPM":
                    OnPropertyChanged((ComandoVariavel)model,
                        "ComandoVariavelRPM",
                        tempoRealRequest,
                        m => m.Rotacao
                    );
                    break;

                // The frequency is converted with CoerceComandoVariavelFrequenciaBack.
                case "ComandoVariavelFrequencia":
                    OnPropertyChanged((ComandoVariavel)model,
                            "ComandoVariavelFrequencia",
                            tempoRealRequest,
                        m => SfiProtocol.CoerceComandoVariavelFrequenciaBack(m.Frequencia)
                        );
                    break;

                // CoerceConfiguracoes4Back receives two different CargaMapa values, one from
                // mapaSfi.NitroPwmConfig and one from the ComandoVariavel model, so the two must
                // not be swapped. Estagios[1] is also read, which requires at least two fan
                // stages.
                case "Configuracoes4":
                    OnPropertyChanged((ComandoVariavel)model,
                           "Configuracoes4",
                            tempoRealRequest,
                        m => 
                            SfiProtocol.CoerceConfiguracoes4Back(
                                   mapaSfi.ConfiguracoesIgnicao.TipoMapaIgnicao,
                                   mapaSfi.ConfiguracoesIgnicao.SincronismoFase,
                                   mapaSfi.ConfiguracoesInjecao.SincronismoInjecao,
                                   mapaSfi.ConfiguracoesIgnicao.TipoMotor,
                                   mapaSfi.NitroPwmConfig.CargaMapa,
                                   m.CargaMapa,
                                   mapaSfi.Eletroventilador.Estagios[1].AcionamentoArCondicionado,
                                   m.ModoAcionamento)
                        );
                    break;

                // "Configuracoes" is raised from two model types. Both branches build the same
                // combined value from the same ten arguments in the same order. They differ only
                // in which of AtivarCorrecao and TipoControle comes from the model and which comes
                // from mapaSfi.
                case "Configuracoes":
                    // The type test selects the branch. A SensorSonda model supplies
                    // AtivarCorrecao, while TipoControle is read from mapaSfi.ComandoVariavel.
                    if (model is SensorSonda)
                    {
                        OnPropertyChanged((SensorSonda)model,
                               "Configuracoes",
                                tempoRealRequest,
                            m =>
                                SfiProtocol.CoerceConfiguracoesBack(
                                    VersaoModulo,
                                    mapaSfi.ConfiguracoesInjecao.TipoMarchaLenta,
                                    mapaSfi.ConfiguracoesInjecao.TipoInjecaoRapida,
                                    mapaSfi.ConfiguracoesIgnicao.SinalIgnicao,
                                    m.AtivarCorrecao,
                                    mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor),
                                    mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr),
                                    mapaSfi.ComandoVariavel.TipoControle,
                                    mapaSfi.ConfiguracoesCan.EnviarMedidores,
                                    mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout)
                            );
                        // Without this break, control would continue to the second call below and
                        // cast the SensorSonda to ComandoVariavel, which would throw.
                        break;
                    }

                    // Any model that is not a SensorSonda is cast to ComandoVariavel here.
                    // TipoControle then comes from the model, and AtivarCorrecao from
                    // mapaSfi.MapaSondaMAP.SensorSonda. A model of any other type throws
                    // InvalidCastException.
                    OnPropertyChanged((ComandoVariavel)model,
                           "Configuracoes",
                            tempoRealRequest,
                        m => 
                            SfiProtocol.CoerceConfiguracoesBack(
                                VersaoModulo,
                                mapaSfi.ConfiguracoesInjecao.TipoMarchaLenta,
                                mapaSfi.ConfiguracoesInjecao.TipoInjecaoRapida,
                                mapaSfi.ConfiguracoesIgnicao.SinalIgnicao,
                                mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao,
                                mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor),
                                mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr),
                                m.TipoControle,
                                mapaSfi.ConfiguracoesCan.EnviarMedidores,
                                mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout)
                        );
                    break;

                // The four traction cases all cast to ControleTracaoPonto. Only the mode and the
                // change time are converted. RPM and the injection correction are sent unchanged.
                case "TracaoPontoModo":
                    OnPropertyChanged((ControleTracaoPonto)model,
                            "TracaoPontoModo",
                            tempoRealRequest,
                        m => SfiProtocol.CoerceModoControleTracaoPontoBack(m.Modo)
                        );
                    break;

                case "TracaoPontoRPM":
                    OnPropertyChanged((ControleTracaoPonto)model,
                            "TracaoPontoRPM",
                                tempoRealRequest,
                        m => m.Rotacao
                        );
                    break;

                // The change time goes through CoerceTracaoTempoTrocaBack before it is handed on.
                case "TracaoTempoTrocaFieldPath":
                    OnPropertyChanged((ControleTracaoPonto)model,
                            "TracaoTempoTrocaFieldPath",
                            tempoRealRequest,
                        m => SfiProtocol.CoerceTracaoTempoTrocaBack(m.TempoTroca)
                        );
                    break;

                case "CorrecaoInjecaoControlePontoFieldPath":
                    OnPropertyChanged((ControleTracaoPonto)model,
                            "CorrecaoInjecaoControlePontoFieldPath",
                            tempoRealRequest,
                        m => m.CorrecaoInjecao
                        );
                    break;

                // The cases from here to the end all cast the model to CorteAquecimento, with each
                // key reading a different property of it.
                case "RPMAquecimento":
                    OnPropertyChanged((CorteAquecimento)model,
                            "RPMAquecimento",
                                tempoRealRequest,
                        m => m.RotacaoCorte
                        );
                    break;

                // Ignition timing for this cut uses the same CoercePontoIgnicaoBack conversion as
                // the other timing settings.
                case "CorteAquecimentoPonto":
                    OnPropertyChanged((CorteAquecimento)model,
                            "CorteAquecimentoPonto",
                            tempoRealRequest,
                        m => SfiProtocol.CoercePontoIgnicaoBack(m.PontoIgnicao)
                        );
                    break;

                case "CorteAquecimentoRPMCorrecao":
                    OnPropertyChanged((CorteAquecimento)model,
                            "CorteAquecimentoRPMCorrecao",
                            tempoRealRequest,
                        m => m.AtivacaoCorrecoes
                        );
                    break;

                case "CorteAquecimentoEnriquecimento":
                    OnPropertyChanged((CorteAquecimento)model,
                            "CorteAquecimentoEnriquecimento",
                            tempoRealRequest,
                        m => m.Enriquecimento
                        );
                    break;

                // The TPS value is sent unchanged.
                case "CorteAquecimentoTPS":
                    OnPropertyChanged((CorteAquecimento)model,
                            "CorteAquecimentoTPS",
                            tempoRealRequest,
                        m => m.TPS
                        );
                    break;

                // The three ignition-cut paths pass 2 as the final argument, the same overload the
                // indexed correction cases use. The other CorteAquecimento cases call without it.
                case "CorteIgnicaoRpmFieldPath":
                    OnPropertyChanged((CorteAquecimento)model,
                            "CorteIgnicaoRpmFieldPath",
                            tempoRealRequest,
                        m => m.RotacaoPonto,
                            2
                        );
                    break;

                // The retard is scaled by ten and cast to ushort instead of going through an
                // SfiProtocol conversion. For example, 3 is sent as 30, and any fraction remaining
                // after the multiplication is dropped by the cast.
                case "CorteIgnicaoPontoFieldPath":
                    OnPropertyChanged((CorteAquecimento)model,
                       "CorteIgnicaoPontoFieldPath",
                       tempoRealRequest,
                       m => (ushort)(m.AtrasoPonto*10),
                       2
                       );
                    break;

                // The cut percentage is sent unchanged, with the same final argument 2 as the
                // other ignition-cut paths.
                case "CorteIgnicaoPorcentagemFieldPath":
                    OnPropertyChanged((CorteAquecimento)model,
                            "CorteIgnicaoPorcentagemFieldPath",
                            tempoRealRequest,
                        m => m.PorcentagemCorte,
                            2
                        );
                    break;

                // The burnout RPM limiter is sent unchanged.
                case "LimitacaoRotacaoBurnoutFieldPath":
                    OnPropertyChanged((CorteAquecimento)model,
                            "LimitacaoRotacaoBurnoutFieldPath",
                            tempoRealRequest,
                        m => m.LimitadorRotacao
                        );
                    break;

                // The two-step time is converted with CoerceCorteAquecimenroTempoBack before it is
                // handed on.
                case "BurnOutTwoStepTempo":
                    OnPropertyChanged((CorteAquecimento)model,
                            "BurnOutTwoStepTempo",
                            tempoRealRequest,
                        m => SfiProtocol.CoerceCorteAquecimenroTempoBack(m.TwoStepTempo)
                        );
                    break;

                // Unrecognised paths make no call and raise no error, so a misspelled or newly
                // added path without a case is ignored.
                default:
                    break;
            }
        }
        #endregion
    }
}
