/*
 * Forwards edits on CorteArrancada, EstagioCorteArrancada, ControleRotacao, ControleVelocidade and
 * EstagioControleVelocidade objects to the enclosing service's OnPropertyChanged, with one sender
 * method per field. Each sender passes the changed object, a field-path key string, the shared
 * tempoRealRequest and a lambda that derives the value for that key, often through an SfiProtocol
 * Coerce...Back helper; some senders also pass a trailing integer. Several keys are reused: the
 * legacy stage time key and the BE opening stage key are shared across stages and told apart only
 * by that trailing integer. Configuracoes5FieldPath is sent by two senders with the same packed
 * value, which is built from mapaSfi rather than from the sender's argument. The class reads
 * servico, tempoRealRequest and mapaSfi and declares no fields here.
 */
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.Helpers;
using System;
using System.ComponentModel;

namespace InjecaoCompleta.Services.DeviceEFI
{
    internal partial class USBDeviceEFIService : Microsoft.Practices.Prism.ViewModel.NotificationObject, IDeviceEFIService, INotifyPropertyChanged, IDisposable
    {
        private sealed partial class FieldPathSenders
        {
            /// <summary>
            /// Sends RotacaoPonto unchanged under the CorteIgnicaoRpm key with trailing argument 0;
            /// the Ponto and Porcentagem senders below follow the same CorteIgnicao key family and
            /// also pass 0.
            /// </summary>
            internal void CorteArrancadaRotacaoFieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteIgnicaoRpmFieldPath",
                    tempoRealRequest,
                    m => m.RotacaoPonto,
                    0);
            }

            /// <summary>
            /// AtrasoPonto is multiplied by ten and cast to ushort, which drops everything past the
            /// first decimal instead of rounding: 2.5 becomes 25 and 2.57 also becomes 25. The
            /// scaled result has to lie within 0 to 65535 to be carried by a ushort.
            /// </summary>
            internal void CorteArrancadaPontoFieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteIgnicaoPontoFieldPath",
                    tempoRealRequest,
                    m => (ushort)(m.AtrasoPonto * 10),
                    0);
            }

            /// <summary>
            /// PorcentagemCorte goes out as is under the CorteIgnicaoPorcentagem key, with the same
            /// trailing 0 as the two senders above.
            /// </summary>
            internal void CorteArrancadaPorcentagemFieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteIgnicaoPorcentagemFieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte,
                    0);
            }

            /// <summary>
            /// Unlike the CorteIgnicao senders above, this one calls the overload without a
            /// trailing integer, so only the key and the lambda identify the field.
            /// </summary>
            internal void CorteArrancadaPorcentagemNitroTwoStepFieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "PorcentagemNitroTwoStepFieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemNitroTwoStep);
            }

            /// <summary>
            /// The key here has no FieldPath suffix, so any code that matches on the key string has
            /// to use exactly "CorteArrancadaTPS". TpsTwoStep is passed without conversion.
            /// </summary>
            internal void CorteArrancadaTPS(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTPS",
                    tempoRealRequest,
                    m => m.TpsTwoStep);
            }

            /// <summary>
            /// PorcentagemCorteTwoStep is sent raw; it is a different property from the
            /// PorcentagemCorte that the CorteIgnicaoPorcentagem sender uses.
            /// </summary>
            internal void CorteArrancadaPorcentagemCorteFieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteFieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorteTwoStep);
            }

            /// <summary>
            /// The lambda reads SondaAlvo from n, the sender's argument, instead of from the lambda
            /// parameter m. CoerceSondaMapaBackToUshort turns that value into the ushort form.
            /// </summary>
            internal void CorteArrancadaSondaAlvoFieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaSondaAlvoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceSondaMapaBackToUshort(n.SondaAlvo));
            }

            /// <summary>
            /// The packed Configuracoes5 value ignores both n and m and is rebuilt from eight flags
            /// and modes read from mapaSfi, so an edit on n appears in it only once mapaSfi holds
            /// that edit. The argument order has to match CoerceConfiguracoes5Back's parameter
            /// order, because swapping two flags would silently move them to other positions in the
            /// packed value.
            /// </summary>
            internal void Configuracoes5FieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "Configuracoes5FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceConfiguracoes5Back(
                        mapaSfi.NitroPwmConfig.EnablePorcentagemNitroMarchas,
                        mapaSfi.SaidaTemporizada.AcionarComReducaoDaCarga,
                        mapaSfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga,
                        mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga,
                        mapaSfi.CorteArrancada.ModoAvancado,
                        mapaSfi.StartStop.Modo,
                        mapaSfi.ControleVelocidade.Ativacao,
                        mapaSfi.ConfiguracoesIgnicao.MultiplosDentes));
            }

            /// <summary>
            /// The two-step BE opening has its own key, AberturaBE2Step, and no trailing integer.
            /// The per-stage openings below share a different key. CoerceTpsBack converts the
            /// opening the same way in both cases.
            /// </summary>
            internal void CorteArrancadaAberturaFieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "AberturaBE2StepFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE));
            }

            /// <summary>
            /// RotacaoAcima is passed without conversion.
            /// </summary>
            internal void CorteArrancadaRotacaoAcimaFieldPath(CorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "RotacaoAcimaFieldPath",
                    tempoRealRequest,
                    m => m.RotacaoAcima);
            }

            /// <summary>
            /// This sender takes a ControleRotacao object, not a CorteArrancada, yet its key is
            /// named RpmInicialTwoStep. RpmInicial is sent raw.
            /// </summary>
            internal void ControleRotacaoRpmInicialFieldPath(ControleRotacao n)
            {
                servico.OnPropertyChanged(
                n,
                "RpmInicialTwoStepFieldPath",
                    tempoRealRequest,
                    m => m.RpmInicial);
            }

            /// <summary>
            /// Stage 1 time goes through the V2 helper to a stage-specific key. The legacy sender
            /// below converts the same Tempo with the older helper under a key that all stages
            /// share.
            /// </summary>
            internal void CorteArrancadaEstagio1TempoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            /// <summary>
            /// The legacy time key is shared by stages 1, 2 and 3, which pass 0, 1 and 2 as the
            /// trailing integer. Reusing the wrong integer would overwrite another stage's slot
            /// under that key. Stages 4 and 5 have no legacy time sender.
            /// </summary>
            internal void CorteArrancadaEstagio1TempoLegadoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagioFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBack(m.Tempo),
                    0);
            }

            /// <summary>
            /// Stage 1 Rpm is sent raw under its own stage-numbered key; the stage 2 to 5 Rpm
            /// senders differ only in the key's digit.
            /// </summary>
            internal void CorteArrancadaEstagio1RpmFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio1FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            /// <summary>
            /// Ponto is converted by CoercePontoIgnicaoBack, the same helper the speed-control
            /// stage uses for its Ponto.
            /// </summary>
            internal void CorteArrancadaEstagio1PontoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            /// <summary>
            /// Enriquecimento goes out unchanged, one key per stage.
            /// </summary>
            internal void CorteArrancadaEstagio1EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio1FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            /// <summary>
            /// Stage PorcentagemCorte is sent raw under a stage-numbered key, separate from the
            /// CorteIgnicaoPorcentagem key above.
            /// </summary>
            internal void CorteArrancadaEstagio1PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio1FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            /// <summary>
            /// RpmAntes is passed unchanged under a stage-specific key.
            /// </summary>
            internal void CorteArrancadaEstagio1RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio1FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            /// <summary>
            /// Every stage sends its BE opening under the one AberturaBECtrlRotacao key, with stage
            /// N passing N minus 1 (stage 1 passes 0, stage 5 passes 4). The name says CtrlRotacao
            /// even though the sender takes a cut stage.
            /// </summary>
            internal void CorteArrancadaEstagio1AberturaFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    0);
            }

            /// <summary>
            /// Same as the stage 1 time sender, with the key digit changed to 2.
            /// </summary>
            internal void CorteArrancadaEstagio2TempoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio2FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            /// <summary>
            /// Stage 2 legacy time uses the shared legacy key with trailing integer 1.
            /// </summary>
            internal void CorteArrancadaEstagio2TempoLegadoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagioFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBack(m.Tempo),
                    1);
            }

            /// <summary>
            /// Stage 2 Rpm, raw, under its own key.
            /// </summary>
            internal void CorteArrancadaEstagio2RpmFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio2FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            /// <summary>
            /// Stage 2 ignition point through CoercePontoIgnicaoBack.
            /// </summary>
            internal void CorteArrancadaEstagio2PontoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio2FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            /// <summary>
            /// Stage 2 Enriquecimento, sent unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio2EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio2FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            /// <summary>
            /// Stage 2 PorcentagemCorte, sent unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio2PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio2FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            /// <summary>
            /// Stage 2 RpmAntes, sent unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio2RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio2FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            /// <summary>
            /// Stage 2 takes slot 1 under the shared BE opening key.
            /// </summary>
            internal void CorteArrancadaEstagio2AberturaFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    1);
            }

            /// <summary>
            /// Stage 3 time through the V2 helper and its own key.
            /// </summary>
            internal void CorteArrancadaEstagio3TempoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio3FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            /// <summary>
            /// Stage 3 is the last stage with a legacy time sender and uses slot 2 of the shared
            /// legacy key.
            /// </summary>
            internal void CorteArrancadaEstagio3TempoLegadoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagioFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBack(m.Tempo),
                    2);
            }

            /// <summary>
            /// Stage 3 Rpm, raw.
            /// </summary>
            internal void CorteArrancadaEstagio3RpmFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio3FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            /// <summary>
            /// Stage 3 ignition point through CoercePontoIgnicaoBack.
            /// </summary>
            internal void CorteArrancadaEstagio3PontoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio3FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            /// <summary>
            /// Stage 3 Enriquecimento, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio3EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio3FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            /// <summary>
            /// Stage 3 PorcentagemCorte, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio3PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio3FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            /// <summary>
            /// Stage 3 RpmAntes, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio3RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio3FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            /// <summary>
            /// Stage 3 takes slot 2 under the shared BE opening key.
            /// </summary>
            internal void CorteArrancadaEstagio3AberturaFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    2);
            }

            /// <summary>
            /// From stage 4 on, time is sent only through the V2 helper and a stage-numbered key,
            /// with no legacy counterpart.
            /// </summary>
            internal void CorteArrancadaEstagio4TempoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio4FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            /// <summary>
            /// Stage 4 Rpm, raw.
            /// </summary>
            internal void CorteArrancadaEstagio4RpmFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio4FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            /// <summary>
            /// Stage 4 ignition point through CoercePontoIgnicaoBack.
            /// </summary>
            internal void CorteArrancadaEstagio4PontoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio4FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            /// <summary>
            /// Stage 4 Enriquecimento, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio4EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio4FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            /// <summary>
            /// Stage 4 PorcentagemCorte, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio4PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio4FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            /// <summary>
            /// Stage 4 RpmAntes, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio4RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio4FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            /// <summary>
            /// Stage 4 takes slot 3 under the shared BE opening key.
            /// </summary>
            internal void CorteArrancadaEstagio4AberturaFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    3);
            }

            /// <summary>
            /// Stage 5 time through the V2 helper only.
            /// </summary>
            internal void CorteArrancadaEstagio5TempoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio5FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            /// <summary>
            /// Stage 5 Rpm, raw.
            /// </summary>
            internal void CorteArrancadaEstagio5RpmFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio5FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            /// <summary>
            /// Stage 5 ignition point through CoercePontoIgnicaoBack.
            /// </summary>
            internal void CorteArrancadaEstagio5PontoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio5FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            /// <summary>
            /// Stage 5 Enriquecimento, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio5EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio5FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            /// <summary>
            /// Stage 5 PorcentagemCorte, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio5PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio5FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            /// <summary>
            /// Stage 5 RpmAntes, unchanged.
            /// </summary>
            internal void CorteArrancadaEstagio5RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio5FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            /// <summary>
            /// Stage 5 takes slot 4, the highest index passed under the shared BE opening key.
            /// </summary>
            internal void CorteArrancadaEstagio5AberturaFieldPath(EstagioCorteArrancada n)
            {
                servico.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    4);
            }

            /// <summary>
            /// Modo is cast to byte, so its underlying numeric value is sent. Only values from 0 to
            /// 255 survive the cast intact.
            /// </summary>
            internal void ControleVelocidadeModoFieldPath(ControleVelocidade n)
            {
                servico.OnPropertyChanged(
                    n,
                    "ControleVelocidadeModoFieldPath",
                    tempoRealRequest,
                    m => (byte)m.Modo);
            }

            /// <summary>
            /// This sends the same key with the same eight mapaSfi arguments as the CorteArrancada
            /// Configuracoes5 sender, so both produce one identical packed value. The
            /// ControleVelocidade argument n is not read. Any change to the argument list has to be
            /// made in both senders.
            /// </summary>
            internal void ControleVelocidadeConfiguracoes5FieldPath(ControleVelocidade n)
            {
                servico.OnPropertyChanged(
                    n,
                    "Configuracoes5FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceConfiguracoes5Back(
                        mapaSfi.NitroPwmConfig.EnablePorcentagemNitroMarchas,
                        mapaSfi.SaidaTemporizada.AcionarComReducaoDaCarga,
                        mapaSfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga,
                        mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga,
                        mapaSfi.CorteArrancada.ModoAvancado,
                        mapaSfi.StartStop.Modo,
                        mapaSfi.ControleVelocidade.Ativacao,
                        mapaSfi.ConfiguracoesIgnicao.MultiplosDentes));
            }

            /// <summary>
            /// Velocidade is converted by CoerceVelocidadeCtrlVelBackToUshort; VelocidadeAntes
            /// below uses the same helper, so both speeds reach the wire in the same form.
            /// </summary>
            internal void ControleVelocidadeVelocidade1FieldPath(EstagioControleVelocidade n)
            {
                servico.OnPropertyChanged(
                    n,
                    "ControleVelocidadeVelocidade1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade));
            }

            /// <summary>
            /// The speed-control stage time uses CoerceTempoControleVelocBack, not the cut-stage
            /// time helpers, so the two kinds of stage time are converted independently.
            /// </summary>
            internal void ControleVelocidadeTempo1FieldPath(EstagioControleVelocidade n)
            {
                servico.OnPropertyChanged(
                    n,
                    "ControleVelocidadeTempo1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoControleVelocBack(m.Tempo));
            }

            /// <summary>
            /// The ignition point shares CoercePontoIgnicaoBack with the cut stages.
            /// </summary>
            internal void ControleVelocidadePonto1FieldPath(EstagioControleVelocidade n)
            {
                servico.OnPropertyChanged(
                    n,
                    "ControleVelocidadePonto1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            /// <summary>
            /// VelocidadeAntes is converted with the same helper as Velocidade.
            /// </summary>
            internal void ControleVelocidadeVelocAntes1FieldPath(EstagioControleVelocidade n)
            {
                servico.OnPropertyChanged(
                    n,
                    "ControleVelocidadeVelocAntes1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes));
            }

            /// <summary>
            /// The cut percentage is sent raw under the stage-1 speed-control key.
            /// </summary>
            internal void ControleVelocidadePorcentCorte1FieldPath(EstagioControleVelocidade n)
            {
                servico.OnPropertyChanged(
                    n,
                    "ControleVelocidadePorcentCorte1FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            /// <summary>
            /// Correcao is sent unchanged; it is the last field of the speed-control stage handled
            /// here.
            /// </summary>
            internal void ControleVelocidadeCorrecao1FieldPath(EstagioControleVelocidade n)
            {
                servico.OnPropertyChanged(
                    n,
                    "ControleVelocidadeCorrecao1FieldPath",
                    tempoRealRequest,
                    m => m.Correcao);
            }
        }
    }
}
