using System;
using ALMETO.Infrastructure.Device.Extensions;
using InjecaoCompleta.Services.Helpers;
using ALMETO.Infrastructure.Device;
using System.Threading.Tasks;
using InjecaoCompleta.DataConversion;
using ALMETO.Collections;
using InjecaoCompleta.Model;
using System.Windows.Controls;
using System.Windows;
using InjecaoCompleta.ViewModels;
using InjecaoCompleta.Model.EGS;
using InjecaoCompleta.Model.EBC;
using static InjecaoCompleta.Services.Helpers.SfiProtocol;

namespace InjecaoCompleta.Services.DeviceEFI
{
    partial class USBDeviceEFIService
    {
        public void WriteModelEGS(SFI mapaSfi)
        {
            if (mapaSfi == null) return;
            this.mapaSfi = mapaSfi;

            TempoRealRequest(ProtocolController.Codigos.EGS_PARAMETROS_GERAIS1, mapaSfi.Egs.TemperaturaM1, default);
            TempoRealRequest(ProtocolController.Codigos.EGS_PARAMETROS_GERAIS2, mapaSfi.Egs.Geral.Parametros.ManterVarioOff, default);

            TempoRealRequest(ProtocolController.Codigos.EGS_COMPENSACAO_TEMPERATURA, mapaSfi.Egs.CompensacaoTemperatura.CompensacaoAtivacao, default);
            TempoRealRequest(ProtocolController.Codigos.EGS_REFERENCIA_COMPENSACAO, mapaSfi.Egs.CompensacaoTemperatura.ReferenciaCompensacao, default);

            void WriteExecute(ConfiguracaoMarcha n)
            {
                var indice = GetIndexOf(mapaSfi.Egs.Geral.ConfiguracoesMarchas, n);
                var indiceMarcha = indice < 5 ? indice : indice - 5;

                OnPropertyChanged(n, indice < 5 ? "EgsTempoCorteFieldPath" : "EgsTempoCorteExtraFieldPath", TempoRealRequest,
                    m => SfiProtocol.CoerceTempoEgsBack(m.TempoCorte), indiceMarcha);

                OnPropertyChanged(n, indice < 5 ? "EgsTempoRearmeFieldPath" : "EgsTempoRearmeExtraFieldPath", TempoRealRequest,
                    m => SfiProtocol.CoerceTempoEgsBack(m.TempoRearme), indiceMarcha);

                OnPropertyChanged(n, indice < 5 ? "EgsRotacaoRearmeFieldPath" : "EgsRotacaoRearmeExtraFieldPath", TempoRealRequest,
                    m => m.RotacaoMinima, indiceMarcha);

                OnPropertyChanged(n, indice < 5 ? "PosicaoBEEgsFieldPath" : "FechamentoEgsExtraFieldPath", TempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.TpsBE), indiceMarcha);

                OnPropertyChanged(n, "CorrecaoInjecaoEgsFieldPath", TempoRealRequest,
                    m => SfiProtocol.CoerceCorrecaoDecimalBack(m.CorrecaoInjecao, 0.1m), indice);

                OnPropertyChanged(n, "CorrecaoAlvoSondaEgsFieldPath", TempoRealRequest,
                    m => SfiProtocol.CoerceCorrecaoAlvoSondaBack(m.CorrecaoAlvoSonda), indice);

                OnPropertyChanged(n, "TempoCorrecaoEgsFieldPath", TempoRealRequest,
                    m => SfiProtocol.CoerceTempo100MsBack(m.TempoCorrecao), indice);
            }

            foreach (var item in mapaSfi.Egs.Geral.ConfiguracoesMarchas) WriteExecute(item);
        }

        public void WriteMapASEStatus(MapaASEStatus mapaAseStatus)
        {
            Task.Run(async () =>
            {
                TempoRealRequest(ProtocolController.Codigos.INCREMENTO_INJECAO_ASE_TEMPO, mapaAseStatus.Tempo);
                await Task.Delay(1000);
                TempoRealRequest(ProtocolController.Codigos.INCREMENTO_INJECAO_ASE_TEMPERATURA, mapaAseStatus.Temperatura);
                await Task.Delay(1000);
                TempoRealRequest(ProtocolController.Codigos.INCREMENTO_INJECAO_ASE_ROTACAO, mapaAseStatus.Rotacao);
                await Task.Delay(1000);
                TempoRealRequest(ProtocolController.Codigos.INCREMENTO_INJECAO_ASE_CLT, CoerceCorrecaoBack(mapaAseStatus.Clt, Kelvin));
            });
        }

        public void WriteModelEBC(SFI mapaSfi)
        {
            if (mapaSfi == null) return;
            this.mapaSfi = mapaSfi;

            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "EbcTempoParaquedasFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceParaquedasAcionamentoAposBack(m.AcionamentoApos, VersaoModulo));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "EbcConfiguracoesFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcConfiguracoes(m.AcionamentoApos, mapaSfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                    mapaSfi.Ebc.ConfiguracaoBooster.IniciarDataLogger, mapaSfi.Ebc.ControleFreio.AtivarSaida, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao,
                    mapaSfi.Ebc.ControlePressaoTracao.TipoControle, VersaoModulo));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "EbcVelocidadeParaquedasFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceVelocidadeBackToUshort(m.AcionarAcima));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "ParaquedasDuracaoFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceTemposSaidaTemporizadaBack(m.Duracao));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "ParaquedasAlvoTpsFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceTpsBack(m.AlvoTps));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "ParaquedasAlvoMapFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.AlvoMap));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "ParaquedasAlvoTempoFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceTempo100MsBack(m.AlvoTempo));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "Configuracoes5FieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceConfiguracoes5Back(mapaSfi.NitroPwmConfig.EnablePorcentagemNitroMarchas,
                    mapaSfi.SaidaTemporizada.AcionarComReducaoDaCarga, m.AcionarComReducaoDaCarga,
                    mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga, mapaSfi.CorteArrancada.ModoAvancado, mapaSfi.StartStop.Modo,
                    mapaSfi.ControleVelocidade.Ativacao, mapaSfi.ConfiguracoesIgnicao.MultiplosDentes));

            OnPropertyChanged(mapaSfi.Ebc.ConfiguracaoBooster, "EbcBoostAumentaPressaoFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToShort(m.AumentaPressao));
            OnPropertyChanged(mapaSfi.Ebc.ConfiguracaoBooster, "EbcModoFieldPath", TempoRealRequest,
                m => (byte)m.Configuracao);
            OnPropertyChanged(mapaSfi.Ebc.ConfiguracaoBooster, "EbcPressaoIniFieldPath", TempoRealRequest,
                m => m.PressaoInicial);
            OnPropertyChanged(mapaSfi.Ebc.ConfiguracaoBooster, "EbcPressaoTwoStepFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToShort(m.PressaoTwoStep));

            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "EbcConfiguracoesFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcConfiguracoes(mapaSfi.Ebc.AcionamentoParaquedas.AcionamentoApos, mapaSfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                    mapaSfi.Ebc.ConfiguracaoBooster.IniciarDataLogger, m.AtivarSaida, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao,
                    mapaSfi.Ebc.ControlePressaoTracao.TipoControle, VersaoModulo));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "EbcFreioTempoFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcControleFreioAtivarTempoBack(m.AtivarFreio));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "CtrlFreioAlvoBurnoutFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceAlvoCtrlPressaoFreioBackToShort(m.AlvoBurnout));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "CtrlFreioAlvoTwoStepFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceAlvoCtrlPressaoFreioBackToShort(m.AlvoTwoStep));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "CtrlFreioFrequenciaFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceFrequenciaBase1000BackToUShort(m.Frequencia));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "CtrlFreioIntensidadeFieldPath", TempoRealRequest,
                m => m.Intensidade);

            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcConfiguracoesFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcConfiguracoes(mapaSfi.Ebc.AcionamentoParaquedas.AcionamentoApos, mapaSfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                    mapaSfi.Ebc.ConfiguracaoBooster.IniciarDataLogger, mapaSfi.Ebc.ControleFreio.AtivarSaida, m.ModoAtivacao,
                    m.TipoControle, VersaoModulo));
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcConfiguracoesFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcConfiguracoes(mapaSfi.Ebc.AcionamentoParaquedas.AcionamentoApos, mapaSfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                    mapaSfi.Ebc.ConfiguracaoBooster.IniciarDataLogger, mapaSfi.Ebc.ControleFreio.AtivarSaida, m.ModoAtivacao,
                    m.TipoControle, VersaoModulo));
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "Configuracoes3", TempoRealRequest,
                m => SfiProtocol.CoerceConfiguracoes3Back(mapaSfi.ConfiguracoesInjecao.SaidaBanca5, mapaSfi.ConfiguracoesInjecao.CargaCorrecaoSonda,
                    mapaSfi.NitroPwmConfig.AtivacaoNitro, mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao, m.ModoAtivacao,
                    mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento));
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoDiferencaMaximaFieldPath", TempoRealRequest,
                m => m.DiferencaMaxima);
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoDiferencaMinimaFieldPath", TempoRealRequest,
                m => m.DiferencaMinima);
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoAumentoPressaoFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToUShort(m.PressaoAdicional));
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoQuedaPressaoFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToUShort(m.QuedaPressao));
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoVelocidadeMinimaFieldPath", TempoRealRequest,
                m => m.VelocidadeMinima);
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "AtrasoControlePonto", TempoRealRequest,
                m => m.AtrasoPonto);
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcCorrecaoInjecaoFieldPath", TempoRealRequest,
                m => m.CorrecaoInjecao);

            OnPropertyChanged(mapaSfi.Ebc.FuncaoBurnOut, "EbcPressaoBurnOutFieldPath", TempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToSByte(m.PressaoBurnOut, 10));

            OnPropertyChanged(mapaSfi.Ebc.CalibracaoAtuadores, "PulsoInjecaoMaxPath", TempoRealRequest,
                m => SfiProtocol.CoerceTempoCalibracaoAtuadoresBack(m.PulsoInjecaoMaximo));
        }
    }
}
