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
                servico.OnPropertyChanged(n, "CorteAquecimentoSondaAlvoFieldPath", tempoRealRequest, new Func<CorteAquecimento, ushort>(m => SfiProtocol.CoerceSondaMapaBackToUshort(m.SondaAlvo)), new int[0]);
            }

            internal void OnCorteAquecimentoBurnOutPorcentagemCorteChanged(CorteAquecimento n)
            {
                servico.OnPropertyChanged(n, "BurnOutPorcentagemCorteFieldPath", tempoRealRequest, new Func<CorteAquecimento, byte>(m => m.BurnOutPorcentagemCorte), new int[0]);
            }

            internal void OnBorboletaProporcionalChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "Proporcional", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, byte>(m => (byte)m.ForcaAtuacao), new int[0]);
            }

            internal void OnBorboletaLimiteAberturaChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "LimiteAbertura", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, byte>(m => m.LimiteAbertura), new int[0]);
            }

            internal void OnBorboletaModoFuncionamentoChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "ModoFuncionamentoBE", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, byte>(m => (byte)m.ModoFuncionamento), new int[0]);
            }

            internal void OnBorboletaRotacaoMaximaChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "RotacaoMaximaBE", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, ushort>(m => m.RPMLimitadorRotacao), new int[0]);
            }

            internal void OnBorboletaTempoMaximaRotacaoChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "TempoMaximaRotacaoBE", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, byte>(m => m.TempoMaximaRotacao), new int[0]);
            }

            internal void OnBorboletaKpChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "BorboletaKpFieldPath", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, ushort>(m => SfiProtocol.CoerceGanhosBorboletaBack(m.Kp)), new int[0]);
            }

            internal void OnBorboletaKiChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "BorboletaKiFieldPath", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, ushort>(m => SfiProtocol.CoerceGanhosBorboletaBack(m.Ki)), new int[0]);
            }

            internal void OnBorboletaKdChanged(BorboletaConfiguracoesGerais n)
            {
                servico.OnPropertyChanged(n, "BorboletaKdFieldPath", tempoRealRequest, new Func<BorboletaConfiguracoesGerais, ushort>(m => SfiProtocol.CoerceGanhosBorboletaBack(m.Kd)), new int[0]);
            }

            internal void OnMarchaLentaConfiguracoesChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "ConfiguracoesBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceConfiguracoesBeBack(servico.VersaoModulo, m.Modo, mapaSfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao, m.CorrecaoArCondicionado)), new int[0]);
            }

            internal void OnMarchaLentaAberturaMaximaChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaAberturaMaximaBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.AberturaMaxima)), new int[0]);
            }

            internal void OnMarchaLentaCorrecaoArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaCorrecaoACBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.CorrecaoArCondicionado)), new int[0]);
                servico.OnPropertyChanged(n, "ConfiguracoesBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceConfiguracoesBeBack(servico.VersaoModulo, m.Modo, mapaSfi.BorboletaConfiguracoesGerais.RPMLimitadorRotacao, m.CorrecaoArCondicionado)), new int[0]);
            }

            internal void OnMarchaLentaCorrecaoMotorFrioChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MapaLentaCorrecaoFrio", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.CorrecaoMotorFrio)), new int[0]);
            }

            internal void OnMarchaLentaFechamentoMaximoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaFechamentoMaximoBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.FechamentoMaximo)), new int[0]);
            }

            internal void OnMarchaLentaTempoAberturaChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaTempoAberturaBE", tempoRealRequest, new Func<BorboletaMarchaLenta, byte>(m => m.TempoAbertura), new int[0]);
            }

            internal void OnMarchaLentaTempoFechamentoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaTempoFechamentoBE", tempoRealRequest, new Func<BorboletaMarchaLenta, byte>(m => m.TempoFechamento), new int[0]);
            }

            internal void OnMarchaLentaEnriquecimentoArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MarchaLentaEnriquecimentoArCondicionado", tempoRealRequest, new Func<BorboletaMarchaLenta, byte>(m => m.EnriquecimentoArCondicionado), new int[0]);
            }

            internal void OnMarchaLentaTPSDesativaArCondicionadoChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "TPSDesativaArCondicionadoFieldPath", tempoRealRequest, new Func<BorboletaMarchaLenta, byte>(m => m.TPSDesativaArCondicionado), new int[0]);
            }

            internal void OnMarchaLentaPosicaoMinimaFrioChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaPosicaoMinimoFrioBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoMinimaFrio)), new int[0]);
            }

            internal void OnMarchaLentaPosicaoPartidaFrioChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaPosicaoPartidaFrioBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoPartidaFrio)), new int[0]);
            }

            internal void OnMarchaLentaRpmFrioChanged(BorboletaMarchaLenta n)
            {
                servico.OnBorboletaMarchaLentaRpmFrioPropertyChanged(n, tempoRealRequest);
            }

            internal void OnMarchaLentaTemperaturaMotorFrioChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MarchaLentaTemperaturaFrio", tempoRealRequest, new Func<BorboletaMarchaLenta, short>(m => SfiProtocol.CoerceEstagioMarchaLentaTemperaturaToShort(m.TemperaturaMotorFrio)), new int[0]);
            }

            internal void OnMarchaLentaPosicaoMinimaQuenteChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaPosicaoMinimaQuenteBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoMinimaQuente)), new int[0]);
            }

            internal void OnMarchaLentaPosicaoPartidaQuenteChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaPosicaoPartidaQuenteBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => SfiProtocol.CoerceBorboletaTpsBack(m.PosicaoPartidaQuente)), new int[0]);
            }

            internal void OnMarchaLentaRpmQuenteChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "LentaQuenteRPMBE", tempoRealRequest, new Func<BorboletaMarchaLenta, ushort>(m => m.RPMQuente), new int[0]);
            }

            internal void OnMarchaLentaTemperaturaMotorQuenteChanged(BorboletaMarchaLenta n)
            {
                servico.OnPropertyChanged(n, "MarchaLentaTemperaturaQuente", tempoRealRequest, new Func<BorboletaMarchaLenta, short>(m => SfiProtocol.CoerceEstagioMarchaLentaTemperaturaToShort(m.TemperaturaMotorQuente)), new int[0]);
            }

            internal void OnFuncaoSaidaChoiceChanged(FuncaoSaida n)
            {
                servico.OnPropertyChanged(n, "FuncoesSaida", tempoRealRequest, new Func<FuncaoSaida, byte>(m => (byte)m.Choice), new int[] { servico.GetIndexOf<FuncaoSaida>(mapaSfi.FuncoesSaida, n) });
            }

            internal void OnFuncaoEntradaChoiceChanged(FuncaoEntrada n)
            {
                servico.OnPropertyChanged(n, "FuncoesEntrada", tempoRealRequest, new Func<FuncaoEntrada, byte>(m => (byte)m.Choice), new int[] { servico.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnFuncaoEntradaCalibracaoChanged(FuncaoEntrada n)
            {
                if (servico.VersaoModulo > (SemVersion)"7.2.0-beta.4.alpha")
                {
                    servico.OnPropertyChanged(n, "CalibracoesEntrada", tempoRealRequest, new Func<FuncaoEntrada, sbyte>(m => (sbyte)m.Calibracao), new int[] { servico.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
                    return;
                }
                servico.OnPropertyChanged(n, "CalibracoesEntrada", tempoRealRequest, new Func<FuncaoEntrada, byte>(m => (byte)m.Calibracao), new int[] { servico.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnFuncaoEntradaFiltroChanged(FuncaoEntrada n)
            {
                servico.OnPropertyChanged(n, "FiltroEntradasFieldPath", tempoRealRequest, new Func<FuncaoEntrada, ushort>(m => m.Filtro), new int[] { servico.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnFuncaoEntradaPressaoMaximaChanged(FuncaoEntrada n)
            {
                servico.OnPropertyChanged(n, "PressaoMaximaEntradasFieldPath", tempoRealRequest, new Func<FuncaoEntrada, byte>(m => m.PressaoMaxima), new int[] { servico.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnFuncaoEntradaNomeChanged(FuncaoEntrada n)
            {
                servico.OnPropertyChanged(n, "NomesEntradasFieldPath", tempoRealRequest, new Func<FuncaoEntrada, string>(m => m.GetCoercedNome()), new int[] { servico.GetIndexOf<FuncaoEntrada>(mapaSfi.FuncoesEntrada, n) });
            }

            internal void OnDiametroRodaLivreChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "DiametroRodaLivreFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, ushort>(m => SfiProtocol.CoerceComprimentoBack(m.DiametroRodaLivre)), new int[0]);
            }

            internal void OnNumeroDentesRodaLivreChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "PulsosRodaLivreFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, byte>(m => m.NumeroDentesRodaLivre), new int[0]);
            }

            internal void OnNumeroDentesRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "PulsosRodaTracaoFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, byte>(m => m.NumeroDentesRodaTracao), new int[0]);
            }

            internal void OnDiametroRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "DiametroRodaTracaoFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, ushort>(m => SfiProtocol.CoerceComprimentoBack(m.DiametroRodaTracao)), new int[0]);
            }

            internal void OnRelacaoDiferencialChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "RelacoesMarchasFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, ushort>(m => SfiProtocol.CoerceRelacaoBack(m.RelacaoDiferencial)), new int[] { 0 });
            }

            internal void OnFatorRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "FatorVelocidadeTracaoFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, byte>(m => SfiProtocol.CoerceFatorVelocidadeTracaoBack(m.FatorRodaTracao)), new int[0]);
            }

            internal void OnVelocidadeFatorRodaTracaoChanged(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "AlvoVelocidadeTracaoFieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, ushort>(m => SfiProtocol.CoerceVelocidadeFatorVelocidadeTracaoBack(m.VelocidadeFatorRodaTracao)), new int[0]);
            }

            internal void OnSensorVelocidadeConfiguracoes6Changed(ConfiguracoesSensorVelocidade n)
            {
                servico.OnPropertyChanged(n, "Configuracoes6FieldPath", tempoRealRequest, new Func<ConfiguracoesSensorVelocidade, uint>(m => SfiProtocol.CoerceConfiguracoes6Back(mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step, mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step, mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade, mapaSfi.NitroPwmConfig.ModoDelayNitro, mapaSfi.Egs.Geral.ManterCorteBotaoApertado, mapaSfi.SaidaTemporizada.AcionamentoInvertido, servico.VersaoModulo)), new int[0]);
            }

            internal void OnDestracaoMarchaDestracaoChanged(DestracaoMarcha n)
            {
                servico.OnPropertyChanged(n, "VelocidadesMarchasFieldPath", tempoRealRequest, new Func<DestracaoMarcha, ushort>(m => SfiProtocol.CoerceVelocidadeDestracaoMarchaBackToUshort(m.Destracao)), new int[] { mapaSfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.IndexOf(n) });
            }

            internal void OnDestracaoMarchaRelacaoChanged(DestracaoMarcha n)
            {
                int indice = mapaSfi.ConfiguracoesSensorVelocidade.DestracaoMarchas.IndexOf(n);
                string fieldPath = indice >= SfiProtocol.NumMarchas ? "RelacoesMarchasExtrasFieldPath" : "RelacoesMarchasFieldPath";
                servico.OnPropertyChanged(n, fieldPath, tempoRealRequest, new Func<DestracaoMarcha, ushort>(m => SfiProtocol.CoerceRelacaoBack(m.Relacao)), new int[] { indice >= SfiProtocol.NumMarchas ? indice - 7 + 1 : indice + 1 });
            }

            internal void OnEgsTipoAtuacaoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                servico.OnPropertyChanged(n, "EgsModoFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, byte>(m => (byte)m.TipoAtuacao), new int[0]);
            }

            internal void OnEgsForcaAtuacaoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                servico.OnPropertyChanged(n, "EgsAtuarAcimaFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, ushort>(m => SfiProtocol.CoerceEgsForcaAtuacaoBack(m.ForcaAtuacao)), new int[0]);
            }

            internal void OnEgsForcaAtuacaoAbaixoChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                servico.OnPropertyChanged(n, "EgsAtuarAbaixoFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, ushort>(m => SfiProtocol.CoerceEgsForcaAtuacaoBack(m.ForcaAtuacaoAbaixo)), new int[0]);
            }

            internal void OnEgsSensibilidadeChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                servico.OnPropertyChanged(n, "EgsSensibilidadeFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, byte>(m => SfiProtocol.CoerceEgsSensibilidadeBack(m.SensibilidadeStrainGage)), new int[0]);
            }

            internal void OnEgsPorcentagemCorteChanged(InjecaoCompleta.Model.EGS.Geral n)
            {
                servico.OnPropertyChanged(n, "EgsPorcentagemCorteFieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, byte>(m => m.EgsPorcentagemCorte), new int[0]);
            }

            internal void OnEgsConfiguracoes6Changed(InjecaoCompleta.Model.EGS.Geral n)
            {
                servico.OnPropertyChanged(n, "Configuracoes6FieldPath", tempoRealRequest, new Func<InjecaoCompleta.Model.EGS.Geral, uint>(m => SfiProtocol.CoerceConfiguracoes6Back(mapaSfi.CtrlAlinhamento.AtivarTransBrake3Step, mapaSfi.CtrlAlinhamento.AtivarTransBrake2Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento3Step, mapaSfi.CtrlAlinhamento.AtivarCtrlAlinhamento2Step, mapaSfi.ConfiguracoesSensorVelocidade.EixoLeituraVelocidade, mapaSfi.NitroPwmConfig.ModoDelayNitro, mapaSfi.Egs.Geral.ManterCorteBotaoApertado, mapaSfi.SaidaTemporizada.AcionamentoInvertido, servico.VersaoModulo)), new int[0]);
            }
        }
    }
}
