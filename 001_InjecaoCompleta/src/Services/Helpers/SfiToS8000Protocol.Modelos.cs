/*
 * Builds the S8000 configuration objects from raw SFI fields. Settings whose encoding matches are
 * built by SfiProtocol, with zeros, nulls or fixed values passed for the remaining inputs. Fields
 * whose SFI encoding differs are then overwritten on the returned object using this class's
 * offsets and divisors, so those assignments must come after the call. The remaining objects are
 * built here directly: some fields are scaled through DoCampo and DeCelsius, and others are copied
 * as they are. Each method depends only on its arguments and the class constants.
 */
using System.Collections.Generic;
using System.Linq;
using ALMETO.Core;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// As partes do modelo a partir de um mapa SFI. O que o SFI não tem fica com o padrão do modelo; as partes com o
    /// mesmo formato nos dois mapas vêm de <see cref="SfiProtocol"/>.
    /// </summary>
    internal partial class SfiToS8000Protocol
    {
        private static bool ConvertToBool(byte valor, int posicao)
        {
            return SfiProtocol.ConvertToBool(valor, posicao);
        }

        private static T ConvertToEnum<T>(byte valor, int posicao)
        {
            return SfiProtocol.ConvertToEnum<T>(valor, posicao);
        }

        public static SensorSonda ConvertToSensorSonda(byte configuracoes, byte configuracoes2)
        {
            // The two settings come from different bytes: the enable bit from configuracoes, the
            // sensor type from configuracoes2.
            return new SensorSonda
            {
                AtivarCorrecao = ConvertToBool(configuracoes, PosicaoBitSensorSondaAtivada),
                Choice = ConvertToEnum<SensorSondaChoice>(configuracoes2, PosicaoBitTipoSensorSonda)
            };
        }

        /// <summary>A abertura e o fechamento máximos do motor de passo do SFI não têm par na marcha lenta.</summary>
        public static MarchaLenta ConvertToMarchaLenta(byte motorPassoAberturaMaxima, byte motorPassoFechamentoMaximo,
            byte motorPassoModoFuncionamento, byte motorPassoVelocidadeMaxima, byte tempoAcionamentoPartida,
            byte temperaturaAtivacao, ushort rpmAtivacao, byte intervaloRetesteRotacao, byte enriquecimento,
            byte atuacaoPontoMaximo, byte configuracoes2, byte tpsMotorPasso)
        {
            // The byte mode is cast to the enum without a range check, so a value with no named
            // member passes through as a number. Start time, activation temperature and point
            // limit are scaled; speed, retest interval and enrichment are copied as bytes.
            return new MarchaLenta((ModoFuncionamentoMotorPasso)motorPassoModoFuncionamento,
                motorPassoVelocidadeMaxima,
                DoCampo(tempoAcionamentoPartida, SomadorMarchaLentaPartida, DivisorMarchaLentaPartida),
                SfiProtocol.DeCelsius(DoCampo(temperaturaAtivacao, SomadorMarchaLentaTemperatura, DivisorMarchaLentaTemperatura)),
                intervaloRetesteRotacao,
                enriquecimento,
                DoCampo(atuacaoPontoMaximo, SomadorMarchaLentaPonto, DivisorMarchaLentaPonto),
                ConvertToBool(configuracoes2, PosicaoBitMarchaLentaArCondicionado))
            {
                // Activation RPM and stepper TPS are set after the constructor, as raw values.
                RPMAtivacao = rpmAtivacao,
                TpsMotorPasso = tpsMotorPasso
            };
        }

        public static InjecaoRapida ConvertToInjecaoRapida(byte motorQuente, byte motorFrio, byte pulsoMaximo, byte pulsoTotal,
            ushort rpm)
        {
            // Only the hot-engine temperature and the maximum pulse are scaled; cold engine, total
            // pulse and RPM are copied as given.
            return new InjecaoRapida
            {
                MotorQuente = SfiProtocol.DeCelsius(DoCampo(motorQuente, SomadorInjecaoRapidaTemperaturaMotorQuente, DivisorInjecaoRapidaTemperaturaMotorQuente)),
                MotorFrio = motorFrio,
                PulsoMaximo = DoCampo(pulsoMaximo, SomadorInjecaoRapidaPulsoMaximo, DivisorInjecaoRapidaPulsoMaximo),
                PulsoTotal = pulsoTotal,
                RPM = rpm
            };
        }

        /// <summary>
        /// O SFI tem 6 seleções de mapa e 6 injetores suplementares: as seleções que faltam ficam em 0, e cada injetor
        /// suplementar marca a coluna da sua linha.
        /// </summary>
        public static ConfiguracoesInjecao ConvertToConfiguracoesInjecao(ushort rotacaoMaxima, byte pressaoMaximaTurbo,
            byte deadTimeInjetores, byte tipoInjecaoMotor, byte configuracoes, byte modoInjecao, byte configuracoes2,
            byte configuracoes3, byte[,] sequenciaInjecao, byte[] selecaoMapaInjecao, byte configuracoes4,
            ushort rotacaoSemiSequencial, IList<RPM> linhasRotacao, byte selecaoMapaSuplementar, byte[] injetorSuplementar)
        {
            // Pads the selections with zero bytes up to SfiProtocol.NumColunasSelecaoMapaInjecao.
            // An input longer than that gives a negative array size, which throws
            // OverflowException.
            var selecoes = selecaoMapaInjecao.Concat(new byte[SfiProtocol.NumColunasSelecaoMapaInjecao - selecaoMapaInjecao.Length]).ToArray();
            // Pressure and dead time go in as 0, and two inputs go in as null. The real pressure
            // and dead time are set on the next lines with this class's pairs, after the shared
            // conversion has run.
            var configuracoesInjecao = SfiProtocol.ConvertToConfiguracoesInjecao(rotacaoMaxima, 0, 0, tipoInjecaoMotor,
                configuracoes, modoInjecao, configuracoes2, configuracoes3, sequenciaInjecao, null, null, selecoes,
                configuracoes4, rotacaoSemiSequencial, linhasRotacao, selecaoMapaSuplementar, injetorSuplementar);
            configuracoesInjecao.PressaoMaximaTurbo = DoCampo(pressaoMaximaTurbo, SomadorPressaoMaximaTurbo, DivisorPressaoMaximaTurbo);
            configuracoesInjecao.DeadTimeInjetores = DoCampo(deadTimeInjetores, SomadorTempo, DivisorTempo);
            return configuracoesInjecao;
        }

        /// <summary>Os campos de ângulo do SFI têm o deslocamento de 32767; o SFI não tem o bit de ignição por magneto.</summary>
        public static ConfiguracoesIgnicao ConvertToConfiguracoesIgnicao(byte tipoIgnicao, byte numeroDentesFonica,
            byte numeroFalhasFonica, byte alinhamentoRoda, ushort alinhamentoPrimeiroDente, ushort ajusteDistribuidor,
            ushort janelaDistribuidor, byte numeroCilindros, byte dwellInicial, byte dwellFinal, byte configuracoes2,
            byte faseComando, byte configuracoes, byte configuracoes4, byte[] sequenciaIgnicao, byte configuracoes3,
            byte sensibilidadeSensorRotacao)
        {
            // The mask ~(1 << PosicaoBitIgnicaoMagneto) clears that one bit and keeps the others,
            // so a byte with only that bit set becomes 0. The cast back to byte is needed because
            // & yields an int. First-tooth alignment and distributor adjustment go in as 0 and are
            // replaced below.
            var configuracoesIgnicao = SfiProtocol.ConvertToConfiguracoesIgnicao(tipoIgnicao, numeroDentesFonica,
                numeroFalhasFonica, alinhamentoRoda, 0, 0, janelaDistribuidor, numeroCilindros, dwellInicial, dwellFinal,
                (byte)(configuracoes2 & ~(1 << SfiProtocol.PosicaoBitIgnicaoMagneto)), faseComando, configuracoes,
                configuracoes4, sequenciaIgnicao, configuracoes3, 0, 0, sensibilidadeSensorRotacao, 0, 1, 1, 1, 1, 0, 0, 0);
            // These two assignments overwrite the zeros passed above, so they must stay after the
            // call.
            configuracoesIgnicao.AlinhamentoPrimeiroDente = DoCampo(alinhamentoPrimeiroDente, SomadorAlinhamentoPrimeiroDente, DivisorAlinhamentoPrimeiroDente);
            configuracoesIgnicao.AjusteDistribuidor = DoCampo(ajusteDistribuidor, SomadorAjusteDistribuidor, DivisorAjusteDistribuidor);
            return configuracoesIgnicao;
        }

        public static CorteDesaceleracao ConvertToCorteDesaceleracao(ushort rotacaoCorte, byte atrasoCorte)
        {
            return SfiProtocol.ConvertToCorteDesaceleracao(rotacaoCorte, atrasoCorte);
        }

        public static CheckControl ConvertToCheckControl(ushort avisoExcessoRotacao, byte avisoExcessoPressao,
            byte avisoTemperaturaMotor, byte avisoInjetorAberto, byte alarmePressaoMinimaOleo, ushort rotacaoModoSeguranca,
            ushort rotacaoMinimaOleo, byte pressaoMinimaCombustivel, byte acaoAlarmePressaoCombustivel,
            byte acaoAlarmeExcessoPressao, byte acaoAlarmeExcessoTemperaturaMotor, byte acaoAlarmeInjetorAberto,
            byte acaoAlarmePressaoMinimaOleo, byte acaoAlarmeFaltaFase, byte acaoAlarmeExcessoRotacao)
        {
            // Speed thresholds and alarm action codes are copied raw. Pressures and the engine
            // temperature warning are scaled, and the temperature also goes through DeCelsius.
            return new CheckControl
            {
                AvisoExcessoRotacao = avisoExcessoRotacao,
                AvisoExcessoPressao = DoCampo(avisoExcessoPressao, SomadorCheckControlAvisoExcessoPressao, DivisorCheckControlAvisoExcessoPressao),
                AvisoTemperaturaMotor = SfiProtocol.DeCelsius(DoCampo(avisoTemperaturaMotor, SomadorAvisoTemperaturaMotor, DivisorAvisoTemperaturaMotor)),
                AvisoInjetorAberto = avisoInjetorAberto,
                AlarmePressaoMinimaOleo = DoCampo(alarmePressaoMinimaOleo, SomadorCheckControlPressaoOleoDesligaMotor, DivisorCheckControlPressaoOleoDesligaMotor),
                RotacaoModoSeguranca = rotacaoModoSeguranca,
                RotacaoMinimaOleo = rotacaoMinimaOleo,
                PressaoMinimaCombustivel = DoCampo(pressaoMinimaCombustivel, SomadorAlarmePressaoMinimaCombustivel, DivisorAlarmePressaoMinimaCombustivel),
                AcaoAlarmePressaoCombustivel = acaoAlarmePressaoCombustivel,
                AcaoAlarmeExcessoPressao = acaoAlarmeExcessoPressao,
                AcaoAlarmeExcessoTemperaturaMotor = acaoAlarmeExcessoTemperaturaMotor,
                AcaoAlarmeInjetorAberto = acaoAlarmeInjetorAberto,
                AcaoAlarmePressaoMinimaOleo = acaoAlarmePressaoMinimaOleo,
                AcaoAlarmeFaltaFase = acaoAlarmeFaltaFase,
                AcaoAlarmeExcessoRotacao = acaoAlarmeExcessoRotacao
            };
        }

        public static LimitadorRotacao ConvertToLimitadorRotacao(byte modo, ushort rotacaoCorte, ushort rotacaoPonto,
            ushort atrasoPonto, byte porcentagemCorte)
        {
            // The mode is cast without a check. AtrasoPonto is scaled with offset 0 and the
            // ignition divisor, so unlike an ignition point it carries no offset.
            return new LimitadorRotacao
            {
                ModoLimitadorRotacao = (ModoLimitadorRotacao)modo,
                RotacaoCorte = rotacaoCorte,
                RotacaoPonto = rotacaoPonto,
                AtrasoPonto = DoCampo(atrasoPonto, 0, DivisorPontoIgnicao),
                PorcentagemCorte = porcentagemCorte
            };
        }

        /// <summary>
        /// O 2-step do SFI. Os estágios de rotação, o 3-step e a correção após o 2-step do SFI não têm lugar no corte de
        /// arrancada.
        /// </summary>
        public static CorteArrancada ConvertToCorteArrancada(ushort rotacaoCorte, ushort pontoIgnicao, ushort ativacaoCorrecoes,
            byte enriquecimento, ushort[] rpmEstagios, byte[] tempoEstagios, byte configuracoes2, ushort dataloggerRpm,
            byte tpsTwoStep, ushort rotacaoPonto, ushort atrasoPonto, byte porcentagemCorte, ushort threeStepRpm,
            ushort threeStepPonto, byte threeStepCorrecaoInjecao, ushort threeStepPressaoAlvo,
            byte posTwoStepCorrecaoInjecao, byte posTwoStepTempo)
        {
            // PontoIgnicao keeps the ignition offset through CoercePontoIgnicao, while AtrasoPonto
            // uses offset 0. The cast of Enriquecimento to sbyte drops any fraction and throws
            // OverflowException if the scaled value lies outside -128 to 127.
            return new CorteArrancada
            {
                RotacaoCorte = rotacaoCorte,
                PontoIgnicao = CoercePontoIgnicao(pontoIgnicao),
                AtivacaoCorrecoes = ativacaoCorrecoes,
                Enriquecimento = (sbyte)DoCampo(enriquecimento, SomadorCorteArrancadaEnriquecimento, DivisorCorteArrancadaEnriquecimento),
                TpsTwoStep = tpsTwoStep,
                RotacaoPonto = rotacaoPonto,
                AtrasoPonto = DoCampo(atrasoPonto, 0, DivisorPontoIgnicao),
                PorcentagemCorte = porcentagemCorte
            };
        }

        public static AntiLag ConvertToAntiLag(byte configuracoes2, byte pressaoMinima, ushort rotacaoMinima, byte tempoMaximo,
            ushort pontoIgnicao, byte tempoInjecao)
        {
            // The maximum activation time uses SfiProtocol's own offset and divisor; pressure and
            // injection time use this class's pairs.
            return new AntiLag
            {
                Ativo = ConvertToBool(configuracoes2, PosicaoBitAntiLagAtivo),
                PressaoMinima = DoCampo(pressaoMinima, SomadorAntiLagPressaoMinima, DivisorAntiLagPressaoMinima),
                RotacaoMinima = rotacaoMinima,
                TempoMaximoAtivacao = DoCampo(tempoMaximo, SfiProtocol.SomadorTempoAntiLag, SfiProtocol.DivisorTempoAntiLag),
                PontoIgnicao = CoercePontoIgnicao(pontoIgnicao),
                TempoInjecao = DoCampo(tempoInjecao, SomadorInjecaoLag, DivisorInjecaoLag)
            };
        }

        public static Nitro ConvertToNitro(ushort atrasoPonto, byte enriquecimento)
        {
            // Here AtrasoPonto is read with the ignition offset, unlike the limiter and launch
            // delays. Enrichment is a signed percentage, cast to sbyte under the same overflow
            // rule.
            return new Nitro
            {
                AtrasoPonto = CoercePontoIgnicao(atrasoPonto),
                Enriquecimento = (sbyte)DoCampo(enriquecimento, SomadorPorcentagem, DivisorPorcentagem)
            };
        }

        public static Booster ConvertToBooster(byte modo, byte pressao1, byte tempo1, ushort rpm1, byte pressao2, byte tempo2,
            ushort rpm2, byte pressao3, byte tempo3, ushort rpm3)
        {
            // Stages are added in order, so Estagios[0] holds stage 1.
            var booster = new Booster { Modo = (ModoBooster)modo };
            booster.Estagios.Add(ConvertToEstagioBooster(pressao1, tempo1, rpm1));
            booster.Estagios.Add(ConvertToEstagioBooster(pressao2, tempo2, rpm2));
            booster.Estagios.Add(ConvertToEstagioBooster(pressao3, tempo3, rpm3));
            return booster;
        }

        private static EstagioBooster ConvertToEstagioBooster(byte pressao, byte tempo, ushort rpm)
        {
            // Pressure and time are scaled with the booster pairs; RPM is copied.
            return new EstagioBooster
            {
                Pressao = DoCampo(pressao, SomadorPressaoBoosterControl, DivisorPressaoBoosterControl),
                Tempo = DoCampo(tempo, SomadorTempoBooster, DivisorTempoBooster),
                RPM = rpm
            };
        }

        public static ComandoVariavel ConvertToComandoVariavel(ushort rotacao, byte ativarTpsEm, byte frequencia)
        {
            // Only rotation, TPS and frequency come from the SFI fields; the last two inputs are
            // fixed at 0.
            return SfiProtocol.ConvertToComandoVariavel(rotacao, ativarTpsEm, frequencia, 0, 0);
        }

        public static ControleTracaoPonto ConvertToControleTracaoPonto(byte modo, ushort[] correcao, byte[] tempo,
            ushort rotacao, byte tempoTroca)
        {
            // Removes the ignition offset from each correction before the shared conversion, which
            // takes signed values. A raw value equal to SomadorPontoIgnicao becomes 0, and one
            // below it becomes -1. The 0 and the two nulls fill the remaining inputs.
            return SfiProtocol.ConvertToControleTracaoPonto(modo, correcao.Select(n => (short)(n - SomadorPontoIgnicao)).ToArray(),
                tempo, rotacao, tempoTroca, 0, null, null);
        }

        public static CorteAquecimento ConvertToCorteAquecimento(ushort rotacaoCorte, ushort pontoIgnicao,
            ushort ativacaoCorrecoes, byte enriquecimento, byte tps, ushort limitadorRotacao, ushort rotacaoPonto,
            ushort atrasoPonto, byte porcentagemCorte)
        {
            // Same scaling as the launch cut: the point keeps the ignition offset, the delay does
            // not, and the sbyte cast of enrichment throws OverflowException outside -128 to 127.
            // TPS and the limiter rotation are copied.
            return new CorteAquecimento
            {
                RotacaoCorte = rotacaoCorte,
                PontoIgnicao = CoercePontoIgnicao(pontoIgnicao),
                AtivacaoCorrecoes = ativacaoCorrecoes,
                Enriquecimento = (sbyte)DoCampo(enriquecimento, SomadorPorcentagem, DivisorPorcentagem),
                TPS = tps,
                LimitadorRotacao = limitadorRotacao,
                RotacaoPonto = rotacaoPonto,
                AtrasoPonto = DoCampo(atrasoPonto, 0, DivisorPontoIgnicao),
                PorcentagemCorte = porcentagemCorte
            };
        }

        public static CorrecaoInjecaoAposPartida ConvertToCorrecaoInjecaoAposPartida(byte manterPor, byte enriquecimento)
        {
            return SfiProtocol.ConvertToCorrecaoInjecaoAposPartida(manterPor, enriquecimento);
        }

        /// <summary>O SFI não grava as temperaturas da lenta: ficam as da conversão para 6.0 (20 e 80 °C).</summary>
        public static BorboletaMarchaLenta ConvertToBorboletaMarchaLenta(ushort configuracoesBe, byte tempoAbertura,
            byte tempoFechamento, ushort aberturaMaxima, ushort fechamentoMaximo, ushort correcaoArCondicionado,
            ushort rpmFrio, ushort posicaoMinimaFrio, ushort posicaoPartidaFrio, ushort rpmQuente, ushort posicaoMinimaQuente,
            ushort posicaoPartidaQuente, ushort[] mapaLenta, ushort correcaoMotorFrio, byte enriquecimentoArCondicionado,
            byte tpsDesativaArCondicionado)
        {
            return SfiProtocol.ConvertToBorboletaMarchaLenta(null, configuracoesBe, tempoAbertura, tempoFechamento,
                aberturaMaxima, fechamentoMaximo, correcaoArCondicionado, rpmFrio, posicaoMinimaFrio, posicaoPartidaFrio,
                rpmQuente, posicaoMinimaQuente, posicaoPartidaQuente, mapaLenta, correcaoMotorFrio,
                enriquecimentoArCondicionado, tpsDesativaArCondicionado, 20, 80);
        }

        /// <summary>O SFI não tem as porcentagens de nitro por marcha: ficam as 6 em 0.</summary>
        public static NitroPwmConfig ConvertToNitroPwmConfig(byte pressaoMinima, byte temperaturaMinima,
            byte porcentagemTwoStep, byte configuracoes4, byte delayNitro, byte configuracoes3)
        {
            // Minimum temperature goes in as 0, and the per-gear array is zero-filled with
            // SfiProtocol.NumMarchas entries. MinTempMotor is then set from the SFI field with
            // this class's pair, so that line must follow the call.
            var nitro = SfiProtocol.ConvertToNitroPwmConfig(pressaoMinima, 0, porcentagemTwoStep, configuracoes4, delayNitro,
                configuracoes3, 0, new byte[SfiProtocol.NumMarchas], 0, 0, null);
            nitro.MinTempMotor = SfiProtocol.DeCelsius(DoCampo(temperaturaMinima, SomadorNitroTemperaturaMinima, DivisorNitroTemperaturaMinima));
            return nitro;
        }

        /// <summary>
        /// Até a versão 3.88 o SFI grava o modo e o extra do shift light (nos campos ShiftModo e ShiftExtra) e os 6
        /// estágios; depois, só a rotação do primeiro estágio.
        /// </summary>
        public static ShiftLightControl ConvertToShiftLightControl(ushort shiftModo, byte shiftExtra, ushort[] rotacoes)
        {
            // Casting shiftModo to byte in an unchecked context keeps only its low 8 bits, so
            // 0x0102 becomes 0x02.
            return SfiProtocol.ConvertToShiftLightControl((byte)shiftModo, shiftExtra, rotacoes);
        }
    }
}
