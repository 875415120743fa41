using InjecaoCompleta.Model;
using InjecaoCompleta.Services.Helpers;
using System;
using System.ComponentModel;

namespace InjecaoCompleta.Services.DeviceEFI
{
    internal partial class USBDeviceEFIService : Microsoft.Practices.Prism.ViewModel.NotificationObject, IDeviceEFIService, INotifyPropertyChanged, IDisposable
    {
        private sealed partial class gs
        {
            internal void CorteArrancadaRotacaoFieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteIgnicaoRpmFieldPath",
                    tempoRealRequest,
                    m => m.RotacaoPonto,
                    0);
            }

            internal void CorteArrancadaPontoFieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteIgnicaoPontoFieldPath",
                    tempoRealRequest,
                    m => (ushort)(m.AtrasoPonto * 10),
                    0);
            }

            internal void CorteArrancadaPorcentagemFieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteIgnicaoPorcentagemFieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte,
                    0);
            }

            internal void CorteArrancadaPorcentagemNitroTwoStepFieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "PorcentagemNitroTwoStepFieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemNitroTwoStep);
            }

            internal void CorteArrancadaTPS(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTPS",
                    tempoRealRequest,
                    m => m.TpsTwoStep);
            }

            internal void CorteArrancadaPorcentagemCorteFieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteFieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorteTwoStep);
            }

            internal void CorteArrancadaSondaAlvoFieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaSondaAlvoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceSondaMapaBackToUshort(n.SondaAlvo));
            }

            internal void Configuracoes5FieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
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

            internal void CorteArrancadaAberturaFieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "AberturaBE2StepFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE));
            }

            internal void CorteArrancadaRotacaoAcimaFieldPath(CorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "RotacaoAcimaFieldPath",
                    tempoRealRequest,
                    m => m.RotacaoAcima);
            }

            internal void ControleRotacaoRpmInicialFieldPath(ControleRotacao n)
            {
                bvo.OnPropertyChanged(
                n,
                "RpmInicialTwoStepFieldPath",
                    tempoRealRequest,
                    m => m.RpmInicial);
            }

            internal void CorteArrancadaEstagio1TempoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            internal void CorteArrancadaEstagio1TempoLegadoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagioFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBack(m.Tempo),
                    0);
            }

            internal void CorteArrancadaEstagio1RpmFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio1FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            internal void CorteArrancadaEstagio1PontoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            internal void CorteArrancadaEstagio1EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio1FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            internal void CorteArrancadaEstagio1PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio1FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            internal void CorteArrancadaEstagio1RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio1FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            internal void CorteArrancadaEstagio1AberturaFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    0);
            }

            internal void CorteArrancadaEstagio2TempoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio2FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            internal void CorteArrancadaEstagio2TempoLegadoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagioFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBack(m.Tempo),
                    1);
            }

            internal void CorteArrancadaEstagio2RpmFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio2FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            internal void CorteArrancadaEstagio2PontoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio2FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            internal void CorteArrancadaEstagio2EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio2FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            internal void CorteArrancadaEstagio2PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio2FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            internal void CorteArrancadaEstagio2RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio2FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            internal void CorteArrancadaEstagio2AberturaFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    1);
            }

            internal void CorteArrancadaEstagio3TempoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio3FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            internal void CorteArrancadaEstagio3TempoLegadoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagioFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBack(m.Tempo),
                    2);
            }

            internal void CorteArrancadaEstagio3RpmFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio3FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            internal void CorteArrancadaEstagio3PontoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio3FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            internal void CorteArrancadaEstagio3EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio3FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            internal void CorteArrancadaEstagio3PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio3FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            internal void CorteArrancadaEstagio3RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio3FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            internal void CorteArrancadaEstagio3AberturaFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    2);
            }

            internal void CorteArrancadaEstagio4TempoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio4FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            internal void CorteArrancadaEstagio4RpmFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio4FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            internal void CorteArrancadaEstagio4PontoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio4FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            internal void CorteArrancadaEstagio4EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio4FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            internal void CorteArrancadaEstagio4PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio4FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            internal void CorteArrancadaEstagio4RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio4FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            internal void CorteArrancadaEstagio4AberturaFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    3);
            }

            internal void CorteArrancadaEstagio5TempoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaTempoEstagio5FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoCorteArracandaBackV2(m.Tempo));
            }

            internal void CorteArrancadaEstagio5RpmFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRPMEstagio5FieldPath",
                    tempoRealRequest,
                    m => m.Rpm);
            }

            internal void CorteArrancadaEstagio5PontoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPontoEstagio5FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            internal void CorteArrancadaEstagio5EnriquecimentoFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaEnriquecimentoEstagio5FieldPath",
                    tempoRealRequest,
                    m => m.Enriquecimento);
            }

            internal void CorteArrancadaEstagio5PorcentagemCorteFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaPorcentagemCorteEstagio5FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            internal void CorteArrancadaEstagio5RpmAntesFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "CorteArrancadaRpmAntesEstagio5FieldPath",
                    tempoRealRequest,
                    m => m.RpmAntes);
            }

            internal void CorteArrancadaEstagio5AberturaFieldPath(EstagioCorteArrancada n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "AberturaBECtrlRotacaoFieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.AberturaBE),
                    4);
            }

            internal void ControleVelocidadeModoFieldPath(ControleVelocidade n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "ControleVelocidadeModoFieldPath",
                    tempoRealRequest,
                    m => (byte)m.Modo);
            }

            internal void ControleVelocidadeConfiguracoes5FieldPath(ControleVelocidade n)
            {
                bvo.OnPropertyChanged(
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

            internal void ControleVelocidadeVelocidade1FieldPath(EstagioControleVelocidade n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "ControleVelocidadeVelocidade1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort((decimal)m.Velocidade));
            }

            internal void ControleVelocidadeTempo1FieldPath(EstagioControleVelocidade n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "ControleVelocidadeTempo1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceTempoControleVelocBack(m.Tempo));
            }

            internal void ControleVelocidadePonto1FieldPath(EstagioControleVelocidade n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "ControleVelocidadePonto1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
            }

            internal void ControleVelocidadeVelocAntes1FieldPath(EstagioControleVelocidade n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "ControleVelocidadeVelocAntes1FieldPath",
                    tempoRealRequest,
                    m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort((decimal)m.VelocidadeAntes));
            }

            internal void ControleVelocidadePorcentCorte1FieldPath(EstagioControleVelocidade n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "ControleVelocidadePorcentCorte1FieldPath",
                    tempoRealRequest,
                    m => m.PorcentagemCorte);
            }

            internal void ControleVelocidadeCorrecao1FieldPath(EstagioControleVelocidade n)
            {
                bvo.OnPropertyChanged(
                    n,
                    "ControleVelocidadeCorrecao1FieldPath",
                    tempoRealRequest,
                    m => m.Correcao);
            }
        }
    }
}
