/*
 * Pushes EGS gear settings and EBC settings to the device by pairing model objects with named
 * field paths. For each property, OnPropertyChanged receives the owning object, a field-path name
 * and the tempoRealRequest sender. It also receives a lambda that converts the model value to the
 * device's raw form through SfiProtocol coercions, plus an index for per-gear fields. Both writers
 * first store the model in mapaSfi for the rest of the class. Several EBC lambdas read other
 * sections of the captured mapaSfi, so packed configuration fields are rebuilt from whatever those
 * sections hold when the lambda runs.
 */
using System;
using InjecaoCompleta.Services.Helpers;
using System.Threading.Tasks;
using InjecaoCompleta.Model;
using System.Windows.Controls;
using System.Windows;
using InjecaoCompleta.Model.EGS;
using InjecaoCompleta.Model.EBC;
using static InjecaoCompleta.Services.Helpers.SfiProtocol;

namespace InjecaoCompleta.Services.DeviceEFI
{
    partial class USBDeviceEFIService
    {
        public void WriteModelEGS(SFI mapaSfi)
        {
            // A null model is ignored and leaves the previous mapaSfi in place.
            if (mapaSfi == null) return;
            this.mapaSfi = mapaSfi;

            void WriteExecute(ConfiguracaoMarcha n)
            {
                // The position of this gear in ConfiguracoesMarchas decides which device slot it
                // writes to.
                var indice = GetIndexOf(mapaSfi.Egs.Geral.ConfiguracoesMarchas, n);
                // Gears past the NumEstagiosEgs regular stages map to the extra set. With N
                // stages, the gear at index N + 1 writes extra slot 1, while the gear at index 1
                // writes regular slot 1.
                var indiceMarcha = indice < SfiProtocol.NumEstagiosEgs ? indice : indice - SfiProtocol.NumEstagiosEgs;

                // The first four fields use the same stage test to choose between the regular and
                // Extra field paths. Times are converted through CoerceTempoEgsBack, and
                // RotacaoMinima is sent unconverted.
                OnPropertyChanged(n, indice < SfiProtocol.NumEstagiosEgs ? "EgsTempoCorteFieldPath" : "EgsTempoCorteExtraFieldPath", tempoRealRequest,
                    m => SfiProtocol.CoerceTempoEgsBack(m.TempoCorte), indiceMarcha);

                OnPropertyChanged(n, indice < SfiProtocol.NumEstagiosEgs ? "EgsTempoRearmeFieldPath" : "EgsTempoRearmeExtraFieldPath", tempoRealRequest,
                    m => SfiProtocol.CoerceTempoEgsBack(m.TempoRearme), indiceMarcha);

                OnPropertyChanged(n, indice < SfiProtocol.NumEstagiosEgs ? "EgsRotacaoRearmeFieldPath" : "EgsRotacaoRearmeExtraFieldPath", tempoRealRequest,
                    m => m.RotacaoMinima, indiceMarcha);

                OnPropertyChanged(n, indice < SfiProtocol.NumEstagiosEgs ? "PosicaoBEEgsFieldPath" : "FechamentoEgsExtraFieldPath", tempoRealRequest,
                    m => SfiProtocol.CoerceTpsBack(m.TpsBE), indiceMarcha);

                // The last three fields have no Extra variant and use the full list index, so
                // every gear, regular or extra, addresses its own slot. Injection correction
                // passes 0.1m to CoerceCorrecaoDecimalBack.
                OnPropertyChanged(n, "CorrecaoInjecaoEgsFieldPath", tempoRealRequest,
                    m => SfiProtocol.CoerceCorrecaoDecimalBack(m.CorrecaoInjecao, 0.1m), indice);

                OnPropertyChanged(n, "CorrecaoAlvoSondaEgsFieldPath", tempoRealRequest,
                    m => SfiProtocol.CoerceCorrecaoAlvoSondaBack(m.CorrecaoAlvoSonda), indice);

                OnPropertyChanged(n, "TempoCorrecaoEgsFieldPath", tempoRealRequest,
                    m => SfiProtocol.CoerceTempo100MsBack(m.TempoCorrecao), indice);
            }

            // Gears are processed in list order, and an empty list writes nothing.
            foreach (var item in mapaSfi.Egs.Geral.ConfiguracoesMarchas) WriteExecute(item);
        }

        public void WriteModelEBC(SFI mapaSfi)
        {
            if (mapaSfi == null) return;
            this.mapaSfi = mapaSfi;

            // The parachute timing conversion also takes VersaoModulo, as does the packed
            // configuration below.
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "EbcTempoParaquedasFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceParaquedasAcionamentoAposBack(m.AcionamentoApos, VersaoModulo));
            // EbcConfiguracoesFieldPath packs flags from the parachute, booster, brake and
            // traction sections into one value. It is passed to OnPropertyChanged from the
            // parachute, brake and traction owners with the same converter. Each converter uses
            // its own m for its part and mapaSfi for the rest, so a change in any of those
            // sections rebuilds the whole field.
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "EbcConfiguracoesFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcConfiguracoes(m.AcionamentoApos, mapaSfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                    mapaSfi.Ebc.ConfiguracaoBooster.IniciarDataLogger, mapaSfi.Ebc.ControleFreio.AtivarSaida, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao,
                    mapaSfi.Ebc.ControlePressaoTracao.TipoControle, VersaoModulo));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "EbcVelocidadeParaquedasFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceVelocidadeBackToUshort(m.AcionarAcima));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "ParaquedasDuracaoFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceTemposSaidaTemporizadaBack(m.Duracao));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "ParaquedasAlvoTpsFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceTpsBack(m.AlvoTps));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "ParaquedasAlvoMapFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.AlvoMap));
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "ParaquedasAlvoTempoFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceTempo100MsBack(m.AlvoTempo));
            // Configuracoes5 combines nitro, timed output, safety cut, drag cut, start-stop, speed
            // control and ignition settings with this section's AcionarComReducaoDaCarga.
            OnPropertyChanged(mapaSfi.Ebc.AcionamentoParaquedas, "Configuracoes5FieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceConfiguracoes5Back(mapaSfi.NitroPwmConfig.EnablePorcentagemNitroMarchas,
                    mapaSfi.SaidaTemporizada.AcionarComReducaoDaCarga, m.AcionarComReducaoDaCarga,
                    mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga, mapaSfi.CorteArrancada.ModoAvancado, mapaSfi.StartStop.Modo,
                    mapaSfi.ControleVelocidade.Ativacao, mapaSfi.ConfiguracoesIgnicao.MultiplosDentes));

            OnPropertyChanged(mapaSfi.Ebc.ConfiguracaoBooster, "EbcBoostAumentaPressaoFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToShort(m.AumentaPressao));
            // The mode enum is sent as its byte value, and PressaoInicial is sent without
            // conversion.
            OnPropertyChanged(mapaSfi.Ebc.ConfiguracaoBooster, "EbcModoFieldPath", tempoRealRequest,
                m => (byte)m.Configuracao);
            OnPropertyChanged(mapaSfi.Ebc.ConfiguracaoBooster, "EbcPressaoIniFieldPath", tempoRealRequest,
                m => m.PressaoInicial);
            OnPropertyChanged(mapaSfi.Ebc.ConfiguracaoBooster, "EbcPressaoTwoStepFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToShort(m.PressaoTwoStep));

            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "EbcConfiguracoesFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcConfiguracoes(mapaSfi.Ebc.AcionamentoParaquedas.AcionamentoApos, mapaSfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                    mapaSfi.Ebc.ConfiguracaoBooster.IniciarDataLogger, m.AtivarSaida, mapaSfi.Ebc.ControlePressaoTracao.ModoAtivacao,
                    mapaSfi.Ebc.ControlePressaoTracao.TipoControle, VersaoModulo));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "EbcFreioTempoFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcControleFreioAtivarTempoBack(m.AtivarFreio));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "CtrlFreioAlvoBurnoutFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceAlvoCtrlPressaoFreioBackToShort(m.AlvoBurnout));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "CtrlFreioAlvoTwoStepFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceAlvoCtrlPressaoFreioBackToShort(m.AlvoTwoStep));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "CtrlFreioFrequenciaFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceFrequenciaBase1000BackToUShort(m.Frequencia));
            OnPropertyChanged(mapaSfi.Ebc.ControleFreio, "CtrlFreioIntensidadeFieldPath", tempoRealRequest,
                m => m.Intensidade);

            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcConfiguracoesFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcConfiguracoes(mapaSfi.Ebc.AcionamentoParaquedas.AcionamentoApos, mapaSfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                    mapaSfi.Ebc.ConfiguracaoBooster.IniciarDataLogger, mapaSfi.Ebc.ControleFreio.AtivarSaida, m.ModoAtivacao,
                    m.TipoControle, VersaoModulo));
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcConfiguracoesFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcConfiguracoes(mapaSfi.Ebc.AcionamentoParaquedas.AcionamentoApos, mapaSfi.Ebc.ConfiguracaoBooster.BuscaPressao,
                    mapaSfi.Ebc.ConfiguracaoBooster.IniciarDataLogger, mapaSfi.Ebc.ControleFreio.AtivarSaida, m.ModoAtivacao,
                    m.TipoControle, VersaoModulo));
            // Configuracoes3 mixes traction ModoAtivacao with injection, nitro, ignition, first
            // fan stage and booster settings. Eletroventilador.Estagios needs at least one
            // element, or the converter throws when it runs.
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "Configuracoes3", tempoRealRequest,
                m => SfiProtocol.CoerceConfiguracoes3Back(mapaSfi.ConfiguracoesInjecao.SaidaBanca5, mapaSfi.ConfiguracoesInjecao.CargaCorrecaoSonda,
                    mapaSfi.NitroPwmConfig.AtivacaoNitro, mapaSfi.ConfiguracoesIgnicao.BordaSensorRotacao, m.ModoAtivacao,
                    mapaSfi.Eletroventilador.Estagios[0].AcionamentoArCondicionado, mapaSfi.Booster.Acionamento));
            // The differences, minimum speed, point delay and injection correction pass through
            // unconverted. The two pressure fields go through CoerceEbcPressaoBackToUShort.
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoDiferencaMaximaFieldPath", tempoRealRequest,
                m => m.DiferencaMaxima);
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoDiferencaMinimaFieldPath", tempoRealRequest,
                m => m.DiferencaMinima);
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoAumentoPressaoFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToUShort(m.PressaoAdicional));
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoQuedaPressaoFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToUShort(m.QuedaPressao));
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcTracaoVelocidadeMinimaFieldPath", tempoRealRequest,
                m => m.VelocidadeMinima);
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "AtrasoControlePonto", tempoRealRequest,
                m => m.AtrasoPonto);
            OnPropertyChanged(mapaSfi.Ebc.ControlePressaoTracao, "EbcCorrecaoInjecaoFieldPath", tempoRealRequest,
                m => m.CorrecaoInjecao);

            // Burnout pressure is coerced to a signed byte, with 10 passed as the extra argument.
            OnPropertyChanged(mapaSfi.Ebc.FuncaoBurnOut, "EbcPressaoBurnOutFieldPath", tempoRealRequest,
                m => SfiProtocol.CoerceEbcPressaoBackToSByte(m.PressaoBurnOut, 10));

            OnPropertyChanged(mapaSfi.Ebc.CalibracaoAtuadores, "PulsoInjecaoMaxPath", tempoRealRequest,
                m => SfiProtocol.CoerceTempoCalibracaoAtuadoresBack(m.PulsoInjecaoMaximo));
        }
    }
}
