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
                bvo.OnPropertyChanged(n, "CorteAquecimentoSondaAlvoFieldPath", tempoRealRequest, new Func<CorteAquecimento, ushort>(m => SfiProtocol.CoerceSondaMapaBackToUshort(m.SondaAlvo)), new int[0]);
            }

            internal void OnCorteAquecimentoBurnOutPorcentagemCorteChanged(CorteAquecimento n)
            {
                bvo.OnPropertyChanged(n, "BurnOutPorcentagemCorteFieldPath", tempoRealRequest, new Func<CorteAquecimento, byte>(m => m.BurnOutPorcentagemCorte), new int[0]);
            }

            internal void OnBorboletaProporcionalChanged(BorboletaConfiguracoesGerais n)
            {
                bvo.OnPropertyChanged(n, "Proporcional", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, byte>(m => (byte)m.ForcaAtuacao), new int[0]);
            }

            internal void OnBorboletaLimiteAberturaChanged(BorboletaConfiguracoesGerais n)
            {
                bvo.OnPropertyChanged(n, "LimiteAbertura", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, byte>(m => m.LimiteAbertura), new int[0]);
            }

            internal void OnBorboletaModoFuncionamentoChanged(BorboletaConfiguracoesGerais n)
            {
                bvo.OnPropertyChanged(n, "ModoFuncionamentoBE", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, byte>(m => (byte)m.ModoFuncionamento), new int[0]);
            }

            internal void OnBorboletaRotacaoMaximaChanged(BorboletaConfiguracoesGerais n)
            {
                bvo.OnPropertyChanged(n, "RotacaoMaximaBE", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, ushort>(m => m.RPMLimitadorRotacao), new int[0]);
            }

            internal void OnBorboletaTempoMaximaRotacaoChanged(BorboletaConfiguracoesGerais n)
            {
                bvo.OnPropertyChanged(n, "TempoMaximaRotacaoBE", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, byte>(m => m.TempoMaximaRotacao), new int[0]);
            }

            internal void OnBorboletaKpChanged(BorboletaConfiguracoesGerais n)
            {
                bvo.OnPropertyChanged(n, "BorboletaKpFieldPath", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, ushort>(m => SfiProtocol.CoerceGanhosBorboletaBack(m.Kp)), new int[0]);
            }

            internal void OnBorboletaKiChanged(BorboletaConfiguracoesGerais n)
            {
                bvo.OnPropertyChanged(n, "BorboletaKiFieldPath", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, ushort>(m => SfiProtocol.CoerceGanhosBorboletaBack(m.Ki)), new int[0]);
            }

            internal void OnBorboletaKdChanged(BorboletaConfiguracoesGerais n)
            {
                bvo.OnPropertyChanged(n, "BorboletaKdFieldPath", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, ushort>(m => SfiProtocol.CoerceGanhosBorboletaBack(m.Kd)), new int[0]);
            }

            internal void OnMarchaLentaConfiguracoesChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "ConfiguracoesBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceConfiguracoesBeBack(bvo.VersaoModulo, m.Modo, mapaSfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao, m.CorrecaoArCondicionado)), new int[0]);
            }

            internal void OnMarchaLentaAberturaMaximaChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaAberturaMaximaBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.AberturaMaxima)), new int[0]);
            }

            internal void OnMarchaLentaCorrecaoArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaCorrecaoACBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.CorrecaoArCondicionado)), new int[0]);
                bvo.OnPropertyChanged(n, "ConfiguracoesBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceConfiguracoesBeBack(bvo.VersaoModulo, m.Modo, mapaSfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao, m.CorrecaoArCondicionado)), new int[0]);
            }

            internal void OnMarchaLentaCorrecaoMotorFrioChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "MapaLentaCorrecaoFrio", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.CorrecaoMotorFrio)), new int[0]);
            }

            internal void OnMarchaLentaFechamentoMaximoChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaFechamentoMaximoBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.FechamentoMaximo)), new int[0]);
            }

            internal void OnMarchaLentaTempoAberturaChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaTempoAberturaBE", tempoRealRequest, new Func<BorboletaMarchaLenta, byte>(m => m.TempoAbertura), new int[0]);
            }

            internal void OnMarchaLentaTempoFechamentoChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaTempoFechamentoBE", tempoRealRequest, new Func<BorboletaMarchaLenta, byte>(m => m.TempoFechamento), new int[0]);
            }

            internal void OnMarchaLentaEnriquecimentoArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "MarchaLentaEnriquecimentoArCondicionado", tempoRealRequest, new Func<BorboletaMarchaLenta, byte>(m => m.EnriquecimentoArCondicionado), new int[0]);
            }

            internal void OnMarchaLentaTPSDesativaArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "TPSDesativaArCondicionadoFieldPath", tempoRealRequest, new Func<BorboletaMarchaLenta, byte>(m => m.TPSDesativaArCondicionado), new int[0]);
            }

            internal void OnMarchaLentaPosicaoMinimaFrioChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaPosicaoMinimoFrioBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoMinimaFrio)), new int[0]);
            }

            internal void OnMarchaLentaPosicaoPartidaFrioChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaPosicaoPartidaFrioBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoPartidaFrio)), new int[0]);
            }

            internal void OnMarchaLentaRpmFrioChanged(BorboletaMarchaLenta n)
            {
                bvo.OnBorboletaMarchaLentaRpmFrioPropertyChanged(n, tempoRealRequest);
            }

            internal void OnMarchaLentaTemperaturaMotorFrioChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "MarchaLentaTemperaturaFrio", tempoRealRequest, new Func<BorboletaMarchaLenta, short>(m => SfiProtocol.CoerceEstagioMarchaLentaTemperaturaToShort(m.TemperaturaMotorFrio)), new int[0]);
            }

            internal void OnMarchaLentaPosicaoMinimaQuenteChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaPosicaoMinimaQuenteBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoMinimaQuente)), new int[0]);
            }

            internal void OnMarchaLentaPosicaoPartidaQuenteChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaPosicaoPartidaQuenteBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoPartidaQuente)), new int[0]);
            }

            internal void OnMarchaLentaRpmQuenteChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "LentaQuenteRPMBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => m.RPMQuente), new int[0]);
            }

            internal void OnMarchaLentaTemperaturaMotorQuenteChanged(BorboletaMarchaLenta n)
            {
                bvo.OnPropertyChanged(n, "MarchaLentaTemperaturaQuente", tempoRealRequest, new Func<BorboletaMarchaLenta, short>(m => SfiProtocol.CoerceEstagioMarchaLentaTemperaturaToShort(m.TemperaturaMotorQuente)), new int[0]);
            }

            internal void OnFuncaoSaidaChoiceChanged(FuncaoSaida n)
            {
                bvo.OnPropertyChanged(n, "FuncoesSaida", tempoRealRequest, new Func<FuncaoSaida, byte>(m => (byte)m.Choice), new int[] { bvo.GetIndexOf<FuncaoSaida>(mapaSfi.FuncoesSaida, n) });
            }

            internal void OnFuncaoEntradaChoiceChanged(FuncaoEntrada n)
            {
                bvo.OnPropertyChanged(n, "FuncoesEntrada", tempoRealRequest, new Func<FuncaoEntrada, byte>(m => (byte)m.Choice), new int[] { bvo.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnFuncaoEntradaCalibracaoChanged(FuncaoEntrada n)
            {
                if (bvo.VersaoModulo > (SemVersion)"7.2.0-beta.4.alpha")
                {
                    bvo.OnPropertyChanged(n, "CalibracoesEntrada", tempoRealRequest, new Func<FuncaoEntrada, sbyte>(m => (sbyte)m.Calibracao), new int[] { bvo.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
                    return;
                }
                bvo.OnPropertyChanged(n, "CalibracoesEntrada", tempoRealRequest, new Func<FuncaoEntrada, byte>(m => (byte)m.Calibracao), new int[] { bvo.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnFuncaoEntradaFiltroChanged(FuncaoEntrada n)
            {
                bvo.OnPropertyChanged(n, "FiltroEntradasFieldPath", tempoRealRequest, new Func<FuncaoEntrada, ushort>(m => m.Filtro), new int[] { bvo.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnFuncaoEntradaPressaoMaximaChanged(FuncaoEntrada n)
            {
                bvo.OnPropertyChanged(n, "PressaoMaximaEntradasFieldPath", tempoRealRequest, new Func<FuncaoEntrada, byte>(m => m.PressaoMaxima), new int[] { bvo.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnFuncaoEntradaNomeChanged(FuncaoEntrada n)
            {
                bvo.OnPropertyChanged(n, "NomesEntradasFieldPath", tempoRealRequest, new Func<FuncaoEntrada, string>(m => m.GetCoercedNome()), new int[] { bvo.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnDiametroRodaLivreChanged(ConfiguracoesSensorVelocidade n)
            {
                bvo.OnPropertyChanged(n, "DiametroRodaLivreFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, ushort>(m => SfiProtocol.CoerceComprimentoBack(m.DiametroRodaLivre)), new int[0]);
            }

            internal void OnNumeroDentesRodaLivreChanged(ConfiguracoesSensorVelocidade n)
            {
                bvo.OnPropertyChanged(n, "PulsosRodaLivreFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, byte>(m => m.NumeroDentesRodaLivre), new int[0]);
            }

            internal void OnNumeroDentesRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                bvo.OnPropertyChanged(n, "PulsosRodaTracaoFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, byte>(m => m.NumeroDentesRodaTracao), new int[0]);
            }

            internal void OnDiametroRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                bvo.OnPropertyChanged(n, "DiametroRodaTracaoFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, ushort>(m => SfiProtocol.CoerceComprimentoBack(m.DiametroRodaTracao)), new int[0]);
            }

            internal void OnRelacaoDiferencialChanged(ConfiguracoesSensorVelocidade n)
            {
                bvo.OnPropertyChanged(n, "RelacoesMarchasFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, ushort>(m => SfiProtocol.CoerceRelacaoBack(m.RelacaoDiferencial)), new int[] { 0 });
            }

            internal void OnFatorRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                bvo.OnPropertyChanged(n, "FatorVelocidadeTracaoFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, byte>(m => SfiProtocol.CoerceFatorVelocidadeTracaoBack(m.FatorRodaTracao)), new int[0]);
            }

            internal void OnVelocidadeFatorRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                bvo.OnPropertyChanged(n, "AlvoVelocidadeTracaoFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, ushort>(m => SfiProtocol.CoerceVelocidadeFatorVelocidadeTracaoBack(m.VelocidadeFatorRodaTracao)), new int[0]);
            }

            internal void OnSensorVelocidadeConfiguracoes6Changed(ConfiguracoesSensorVelocidade n)
            {
                bvo.OnPropertyChanged(n, "Configuracoes6FieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, uint>(m => SfiProtocol.CoerceConfiguracoes6Back(mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step, mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step, mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade, mapaSfi.NitroPwmConfig.ModoDelayNitro, mapaSfi.Egs.Geral.ManterCorteBotaoApertado, mapaSfi.SaidaTemporizada.AcionamentoInvertido, bvo.VersaoModulo)), new int[0]);
            }

            internal void OnDestracaoMarchaDestracaoChanged(DestracaoMarcha n)
            {
                bvo.OnPropertyChanged(n, "VelocidadesMarchasFieldPath", tempoRealRequest, new Func<DestracaoMarcha, ushort>(m => SfiProtocol.CoerceVelocidadeDestracaoMarchaBackToUshort(m.Destracao)), new int[] { mapaSfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.IndexOf(n) });
            }

            internal void OnDestracaoMarchaRelacaoChanged(DestracaoMarcha n)
            {
                int indice = mapaSfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.IndexOf(n);
                string fieldPath = indice >= 6 ? "RelacoesMarchasExtrasFieldPath" : "RelacoesMarchasFieldPath";
                bvo.OnPropertyChanged(n, fieldPath, tempoRealRequest, new Func<DestracaoMarcha, ushort>(m => SfiProtocol.CoerceRelacaoBack(m.Relacao)), new int[] { indice >= 6 ? indice - 7 + 1 : indice + 1 });
            }

            internal void OnEgsTipoAtuacaoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                bvo.OnPropertyChanged(n, "EgsModoFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, byte>(m => (byte)m.TipoAtuacao), new int[0]);
            }

            internal void OnEgsForcaAtuacaoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                bvo.OnPropertyChanged(n, "EgsAtuarAcimaFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, ushort>(m => SfiProtocol.CoerceEgsForcaAtuacaoBack(m.ForcaAtuacao)), new int[0]);
            }

            internal void OnEgsForcaAtuacaoAbaixoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                bvo.OnPropertyChanged(n, "EgsAtuarAbaixoFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, ushort>(m => SfiProtocol.CoerceEgsForcaAtuacaoBack(m.ForcaAtuacaoAbaixo)), new int[0]);
            }

            internal void OnEgsSensibilidadeChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                bvo.OnPropertyChanged(n, "EgsSensibilidadeFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, byte>(m => SfiProtocol.CoerceEgsSensibilidadeBack(m.SensibilidadeStrainGage)), new int[0]);
            }

            internal void OnEgsPorcentagemCorteChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                bvo.OnPropertyChanged(n, "EgsPorcentagemCorteFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, byte>(m => m.EgsPorcentagemCorte), new int[0]);
            }

            internal void OnEgsConfiguracoes6Changed(InjecaoCompleta.Model.EGS.Geral n)
            {
                bvo.OnPropertyChanged(n, "Configuracoes6FieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, uint>(m => SfiProtocol.CoerceConfiguracoes6Back(mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step, mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step, mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade, mapaSfi.NitroPwmConfig.ModoDelayNitro, mapaSfi.Egs.Geral.ManterCorteBotaoApertado, mapaSfi.SaidaTemporizada.AcionamentoInvertido, bvo.VersaoModulo)), new int[0]);
            }
        }
    }
}
