/*
 * Turns edits made to single configuration sections of the SFI map into device field writes, with
 * one helper per section. Each helper calls OnPropertyChanged once per device field. It passes the
 * section object, a field-path name, the tempoRealRequest delegate and a lambda that computes the
 * value to send, mostly through SfiProtocol's Coerce…Back conversions. Some device fields pack
 * flags that belong to several sections, so their lambdas rebuild the whole packed value from the
 * shared mapaSfi map plus the changed section's own flag. The speed-control helper also picks
 * which numbered fields to write from the stage's position in the stage list.
 */
using System;
using InjecaoCompleta.Model;
using Almeto.Mvvm;
using InjecaoCompleta.Services.Helpers;
using Microsoft.Practices.Prism.ViewModel;

namespace InjecaoCompleta.Services.DeviceEFI
{
    internal partial class USBDeviceEFIService : NotificationObject, IDeviceEFIService
    {
        /// <summary>
        /// Each of the three phrases goes to its own numbered field, and all three are narrowed to
        /// a byte by the same conversion.
        /// </summary>
        private void EnviarAlteracoesFrazeologia(FrazeologiaFaseOption frazeologiaFase, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            OnPropertyChanged(frazeologiaFase, "FrazeologiaFrase1FieldPath", tempoRealRequest, m => SfiProtocol.CoerceFrazeologiaBackToByte(m.Frase1));
            OnPropertyChanged(frazeologiaFase, "FrazeologiaFrase2FieldPath", tempoRealRequest, m => SfiProtocol.CoerceFrazeologiaBackToByte(m.Frase2));
            OnPropertyChanged(frazeologiaFase, "FrazeologiaFrase3FieldPath", tempoRealRequest, m => SfiProtocol.CoerceFrazeologiaBackToByte(m.Frase3));
        }

        /// <summary>
        /// A datalogger change rewrites two packed configuration fields and the RPM threshold
        /// field.
        /// </summary>
        private void EnviarAlteracoesDataloggerConfig(DataloggerConfig dataloggerConfig, Func<string, object, TempoRealRequestResponse> tempoRealRequest, SFI mapaSfi)
        {
            // Configuracoes2 carries flags owned by several sections. Only the datalogger start
            // flag comes from m; every other flag is read from mapaSfi, so the rewrite carries
            // them over as the map holds them. The argument order must match
            // CoerceConfiguracoes2Back's parameters, and EnviarAlteracoesAntiLag builds this same
            // field with its own flag in the anti-lag slot.
            OnPropertyChanged(dataloggerConfig, "Configuracoes2", tempoRealRequest, m 
                   => SfiProtocol.CoerceConfiguracoes2Back(
                       mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao,
                       mapaSfi.ConfiguracoesIgnicao.SensorRodaFonica,
                       mapaSfi.ConfiguracoesIgnicao.BordaFaseComando,
                       mapaSfi.ConfiguracoesIgnicao.TipoSaidaIgnicao,
                       mapaSfi.AntiLag.Ativo,
                       mapaSfi.MapaSondaMAP.SensorSonda.Choice,
                       m.IniciarDataLogger,
                       mapaSfi.ConfiguracoesIgnicao.SinalIgnicao));
            // The Configuracoes packed field is rebuilt entirely from VersaoModulo and mapaSfi,
            // including the burnout datalogger flag, so nothing from m enters it.
            // EnviarAlteracoesSensorSonda sends the same field with its own correction flag.
            OnPropertyChanged(dataloggerConfig, "Configuracoes", tempoRealRequest, m 
                    => SfiProtocol.CoerceConfiguracoesBack(VersaoModulo,
                       mapaSfi.ConfiguracoesInjecao.TipoMarchaLenta,
                       mapaSfi.ConfiguracoesInjecao.TipoInjecaoRapida,
                       mapaSfi.ConfiguracoesIgnicao.SinalIgnicao,
                       mapaSfi.MapaSondaMAP.SensorSonda.AtivarCorrecao,
                       mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor),
                       mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr),
                       mapaSfi.ComandoVariavel.TipoControle,
                       mapaSfi.ConfiguracoesCan.EnviarMedidores,
                       mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout));
            // The RPM threshold is sent as stored, with no SfiProtocol conversion.
            OnPropertyChanged(dataloggerConfig, "DataloggerRPM", tempoRealRequest, m => m.RPMIniciarDataLogger);
        }

        private void EnviarAlteracoesCorteSegurancaAposTwoStep(CorteSegurancaAposTwoStep corteSegurancaAposTwoStep, Func<string, object, TempoRealRequestResponse> tempoRealRequest, SFI mapaSfi)
        {
            // The shutdown flag and the three targets each use the conversion that matches their
            // scale: the TPS scale, the pressure scale narrowed to short, and the time conversion
            // shared with the start-assist fields.
            OnPropertyChanged(corteSegurancaAposTwoStep, "DesligaMotorAposTwoStepPath", tempoRealRequest, m => SfiProtocol.CoerceDesligarMotorAposTwoStepBack(m.DesligarMotorAposTwoStep));
            OnPropertyChanged(corteSegurancaAposTwoStep, "CorteSegurancaAlvoTpsFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTpsBack(m.AlvoTps));
            OnPropertyChanged(corteSegurancaAposTwoStep, "CorteSegurancaAlvoMapFieldPath", tempoRealRequest, m => SfiProtocol.CoerceEscalaPressaoBackToShort(m.AlvoMap));
            OnPropertyChanged(corteSegurancaAposTwoStep, "CorteSegurancaAlvoTempoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.AlvoTempo));
            // Configuracoes5 packs eight flags from different sections. All of them are read from
            // mapaSfi rather than m, including this section's own AcionarComReducaoDaCarga, so the
            // value sent reflects whatever the map holds at call time.
            OnPropertyChanged(corteSegurancaAposTwoStep, "Configuracoes5FieldPath", tempoRealRequest, m 
                => SfiProtocol.CoerceConfiguracoes5Back(
                    mapaSfi.NitroPwmConfig.EnablePorcentagemNitroMarchas,
                    mapaSfi.SaidaTemporizada.AcionarComReducaoDaCarga,
                    mapaSfi.Ebc.AcionamentoParaquedas.AcionarComReducaoDaCarga,
                    mapaSfi.CorteSegurancaAposTwoStep.AcionarComReducaoDaCarga,
                    mapaSfi.CorteArrancada.ModoAvancado,
                    mapaSfi.StartStop.Modo,
                    mapaSfi.ControleVelocidade.Ativacao,
                    mapaSfi.ConfiguracoesIgnicao.MultiplosDentes));
        }

        private void EnviarAlteracoesAuxiliarPartida(AuxiliarPartida auxiliarPartida, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            // Cold and hot settings map to separate fields. Temperatures are narrowed to bytes,
            // and times use the same time conversion as the two-step cut target.
            OnPropertyChanged(auxiliarPartida, "AuxPartidaTemperaturaFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTemperaturaBackToByte(m.TemperaturaFrio));
            OnPropertyChanged(auxiliarPartida, "AuxPartidaTemperaturaQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTemperaturaBackToByte(m.TemperaturaQuente));
            OnPropertyChanged(auxiliarPartida, "AuxPartidaTempoFrioFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.TempoFrio));
            OnPropertyChanged(auxiliarPartida, "AuxPartidaTempoQuenteFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempo100MsBack(m.TempoQuente));
        }

        private void EnviarAlteracoesEstagioControleVelocidade(EstagioControleVelocidade estagioControleVelocidade, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            // Cada estágio vai aos campos do seu número: sua posição em ControleVelocidade.Estagios (o estágio 1 tem os
            // outros campos enviados pelo FieldPathSenders).
            var indice = GetIndexOf(mapaSfi.ControleVelocidade.Estagios, estagioControleVelocidade);
            // FechamentoBE is the only call that passes indice. It is therefore written for every
            // stage, including index 0, while the other fields use fixed numbered names.
            OnPropertyChanged(estagioControleVelocidade, "FechamentoBECtrlVelFieldPath", tempoRealRequest, m => SfiProtocol.CoerceTpsBack(m.FechamentoBE), indice);

            // Index 1, the second stage, writes the fields numbered 2. For example, a stage at
            // position 3 in Estagios writes the ...4FieldPath fields. An index outside 1 to 4,
            // including 0, sends only FechamentoBE.
            if (indice == 1)
            {
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeVelocidade2FieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeTempo2FieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempoControleVelocBack(m.Tempo));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadePonto2FieldPath", tempoRealRequest, m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeVelocAntes2FieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes));
                // Cut percentage and correction go out unconverted, while both speeds, the time
                // and the ignition point pass through their conversions.
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadePorcentCorte2FieldPath", tempoRealRequest, m => m.PorcentagemCorte);
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeCorrecao2FieldPath", tempoRealRequest, m => m.Correcao);
            }

            // The third stage sends the same six values into the fields numbered 3. Because indice
            // holds a single value, at most one of these blocks runs.
            if (indice == 2)
            {
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeVelocidade3FieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeTempo3FieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempoControleVelocBack(m.Tempo));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadePonto3FieldPath", tempoRealRequest, m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeVelocAntes3FieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadePorcentCorte3FieldPath", tempoRealRequest, m => m.PorcentagemCorte);
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeCorrecao3FieldPath", tempoRealRequest, m => m.Correcao);
            }

            // The fourth stage sends the same six values into the fields numbered 4.
            if (indice == 3)
            {
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeVelocidade4FieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeTempo4FieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempoControleVelocBack(m.Tempo));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadePonto4FieldPath", tempoRealRequest, m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeVelocAntes4FieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadePorcentCorte4FieldPath", tempoRealRequest, m => m.PorcentagemCorte);
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeCorrecao4FieldPath", tempoRealRequest, m => m.Correcao);
            }

            // The fifth stage sends the same six values into the fields numbered 5.
            if (indice == 4)
            {
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeVelocidade5FieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.Velocidade));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeTempo5FieldPath", tempoRealRequest, m => SfiProtocol.CoerceTempoControleVelocBack(m.Tempo));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadePonto5FieldPath", tempoRealRequest, m => SfiProtocol.CoercePontoIgnicaoBack(m.Ponto));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeVelocAntes5FieldPath", tempoRealRequest, m => SfiProtocol.CoerceVelocidadeCtrlVelBackToUshort(m.VelocidadeAntes));
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadePorcentCorte5FieldPath", tempoRealRequest, m => m.PorcentagemCorte);
                OnPropertyChanged(estagioControleVelocidade, "ControleVelocidadeCorrecao5FieldPath", tempoRealRequest, m => m.Correcao);
            }
        }

        private void EnviarAlteracoesCorrecaoAposTwoStep(CorrecaoAposTwoStep correcaoAposTwoStep, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            // The injection correction and the time are both sent as stored, with no SfiProtocol
            // conversion.
            OnPropertyChanged(correcaoAposTwoStep, "PosTwoStepCorrecaoInjecaoFieldPath", tempoRealRequest, m => correcaoAposTwoStep.PosTwoStepCorrecaoInjecao);
            OnPropertyChanged(correcaoAposTwoStep, "PosTwoStepTempoFieldPath", tempoRealRequest, m => m.PosTwoStepTempo);
        }

        private void EnviarAlteracoesAntiLag(AntiLag antiLagConfigs, Func<string, object, TempoRealRequestResponse> tempoRealRequest, SFI mapaSfi)
        {
            // This is the same packed Configuracoes2 as in the datalogger helper. Here m.Ativo
            // supplies the anti-lag flag, and the datalogger start flag is read from mapaSfi
            // instead.
            OnPropertyChanged(antiLagConfigs, "Configuracoes2", tempoRealRequest, m
                   => SfiProtocol.CoerceConfiguracoes2Back(
                       mapaSfi.ConfiguracoesInjecao.TipoMapaInjecao,
                       mapaSfi.ConfiguracoesIgnicao.SensorRodaFonica,
                       mapaSfi.ConfiguracoesIgnicao.BordaFaseComando,
                       mapaSfi.ConfiguracoesIgnicao.TipoSaidaIgnicao,
                       m.Ativo,
                       mapaSfi.MapaSondaMAP.SensorSonda.Choice,
                       mapaSfi.DataloggerConfig.IniciarDataLogger,
                       mapaSfi.ConfiguracoesIgnicao.SinalIgnicao));

            // The Lag2 fields take the ignition point, the minimum pressure as a byte, the minimum
            // rotation, the injection time and the maximum activation time. Each goes through its
            // own conversion except the rotation, which is sent raw.
            OnPropertyChanged(antiLagConfigs, "Lag2Ponto", tempoRealRequest, m => SfiProtocol.CoercePontoIgnicaoBack(m.PontoIgnicao));
            OnPropertyChanged(antiLagConfigs, "Lag2Pressao", tempoRealRequest, m => SfiProtocol.CoerceAntiLagPressaoMinimaBackToByte(m.PressaoMinima));
            OnPropertyChanged(antiLagConfigs, "Lag2Rotacao", tempoRealRequest, m => m.RotacaoMinima);
            OnPropertyChanged(antiLagConfigs, "Lag2Injecao", tempoRealRequest, m => SfiProtocol.CoerceInjecaoLagBack(m.TempoInjecao));
            OnPropertyChanged(antiLagConfigs, "Lag2Tempo", tempoRealRequest, m => SfiProtocol.CoerceTempoAntiLagBack(m.TempoMaximoAtivacao));
            // TPS activation uses a TPS conversion specific to anti-lag, not the CoerceTpsBack
            // used by the two-step and speed-control fields.
            OnPropertyChanged(antiLagConfigs, "AntiLagTpsAtivacaoFieldPath", tempoRealRequest, m => SfiProtocol.CoerceAntiLagTpsBack(m.AntiLagTpsAtivacao));
        }

        private void EnviarAlteracoesSensorSonda(SensorSonda sensorSonda, Func<string, object, TempoRealRequestResponse> tempoRealRequest)
        {
            // Only the probe correction flag comes from m. The rest of the Configuracoes field is
            // read from the class-level mapaSfi and VersaoModulo, since this helper takes no map
            // parameter.
            OnPropertyChanged(sensorSonda, "Configuracoes", tempoRealRequest, m => SfiProtocol.CoerceConfiguracoesBack(VersaoModulo,
                mapaSfi.ConfiguracoesInjecao.TipoMarchaLenta,
                mapaSfi.ConfiguracoesInjecao.TipoInjecaoRapida,
                mapaSfi.ConfiguracoesIgnicao.SinalIgnicao,
                m.AtivarCorrecao,
                mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempMotor),
                mapaSfi.FuncoesEntrada.IsConectado(FuncaoEntradaOption.TempAr),
                mapaSfi.ComandoVariavel.TipoControle,
                mapaSfi.ConfiguracoesCan.EnviarMedidores,
                mapaSfi.DataloggerConfig.IniciarDataLoggerBurnout));
        }
    }
}
