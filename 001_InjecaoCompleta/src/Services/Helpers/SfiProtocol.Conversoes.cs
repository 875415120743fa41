/*
 * Converts model values to and from the device's integer fields, and holds a few shared protocol
 * helpers. Writes go through ParaCampo, which scales, offsets and rounds half away from zero, and
 * the result is then cast to the field's width. Reads go through DoCampo, which undoes the scale
 * without rounding. Temperatures are converted to Celsius from the unit in the application
 * settings before scaling, and back to that unit after reading. Some fields use their own formula
 * instead: a percentage of a reference voltage, a count of correction steps, or a frequency stored
 * as its period in milliseconds.
 */
using System;
using System.Text.RegularExpressions;
using InjecaoCompleta.Model;
using InjecaoCompleta.Settings;
using Semver;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// Conversões entre os valores do modelo e os campos do equipamento (escrita: valor * Divisor + Somador;
    /// leitura: (campo - Somador) / Divisor). As temperaturas do modelo estão na unidade escolhida pelo usuário,
    /// as do equipamento em °C. Algumas são chamadas como extensão (valor.CoerceTpsBack()).
    /// </summary>
    internal static partial class SfiProtocol
    {
        /// <summary>Caracteres de controle (NUL, quebras de linha...) que o nome do ajuste pode trazer do equipamento.</summary>
        private static readonly Regex NomesReplaceRegex = new Regex(@"[\x00-\x1F\x7F]");

        /// <summary>Funções de entrada cujo sensor pode ser compartilhado com outro módulo (pull-up desligado).</summary>
        internal static readonly FuncaoEntradaOption[] EntradasCompartilhadas =
        {
            FuncaoEntradaOption.TempMotor,
            FuncaoEntradaOption.TempAr,
            FuncaoEntradaOption.TempOleo,
            FuncaoEntradaOption.TempComb,
            FuncaoEntradaOption.TempOutros
        };

        /// <summary>
        /// Reports only when both the progress sink and the factory are set, so a caller can pass
        /// null to skip reporting. The factory turns the percentage into the report type the sink
        /// expects.
        /// </summary>
        internal static void NotifyProgress<T>(IProgress<T> progress, Func<int, T> progressFactory, int porcentagem)
        {
            if (progress != null && progressFactory != null)
            {
                progress.Report(progressFactory(porcentagem));
            }
        }

        #region Escalas

        /// <summary>
        /// Computes valor * divisor + somador, rounded half away from zero. For example, 12.345
        /// with divisor 100 and somador 0 gives 1234.5, which rounds to 1235, and -2.5 with divisor
        /// 1 gives -3. The callers' explicit casts from decimal throw OverflowException whenever
        /// the result falls outside the target type.
        /// </summary>
        private static decimal ParaCampo(decimal valor, int somador, int divisor)
        {
            return Math.Round(valor * divisor + somador, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Undoes ParaCampo without rounding, so 1235 with divisor 100 reads as 12.35. A divisor of
        /// 0 throws DivideByZeroException.
        /// </summary>
        internal static decimal DoCampo(decimal campo, int somador, int divisor)
        {
            return (campo - somador) / divisor;
        }

        // Campos sinalizados lidos como sbyte e escritos como byte: guarda o complemento de dois.
        private static byte ParaByteComSinal(decimal valor, int somador, int divisor)
        {
            // Converting to int first lets a negative value pass the decimal range check; the
            // unchecked byte cast then keeps the low 8 bits. So -1 becomes 255 and -3 becomes 253.
            return unchecked((byte)(int)ParaCampo(valor, somador, divisor));
        }

        public static ushort ConvertBackToUshort(decimal valor, int somador, int divisor)
        {
            return (ushort)ParaCampo(valor, somador, divisor);
        }

        /// <summary>
        /// Rotation fields hold rpm unchanged, with no scale.
        /// </summary>
        public static ushort CoerceRotacaoBack(ushort rotacoes)
        {
            return rotacoes;
        }

        public static ushort CoerceTpsBack(this decimal porcentagem)
        {
            return (ushort)ParaCampo(porcentagem, SomadorTps, DivisorTps);
        }

        public static ushort CoerceBorboletaTpsBack(decimal porcentagem)
        {
            return (ushort)ParaCampo(porcentagem, SomadorBorboletaTps, DivisorBorboletaTps);
        }

        public static byte CoerceAntiLagTpsBack(decimal porcentagem)
        {
            return (byte)ParaCampo(porcentagem, SomadorAntiLagTps, DivisorAntiLagTps);
        }

        /// <summary>
        /// The pressure writers that pass 0 as somador only multiply and round. A negative pressure
        /// keeps its sign in the signed fields and throws in unsigned ones such as
        /// CoerceEbcPressaoBackToUShort.
        /// </summary>
        public static short CoerceEscalaPressaoBackToShort(decimal pressao)
        {
            return (short)ParaCampo(pressao, 0, DivisorEscalaPressao);
        }

        public static short CoerceConvPressaoBack(decimal pressao)
        {
            return (short)ParaCampo(pressao, 0, DivisorConvPressao);
        }

        /// <summary>
        /// Casts directly from decimal, so a scaled value outside -128..127 throws
        /// OverflowException instead of wrapping.
        /// </summary>
        public static sbyte CoercePressaoBoosterControlBackToSByte(decimal pressao)
        {
            return (sbyte)ParaCampo(pressao, 0, DivisorPressaoBoosterControl);
        }

        public static byte CoercePressaoMaximaTurboBackToByte(decimal pressao)
        {
            return ParaByteComSinal(pressao, 0, DivisorPressaoMaximaTurbo);
        }

        /// <summary>
        /// Goes through int and an unchecked sbyte cast, so a scaled value beyond the sbyte range
        /// wraps instead of throwing. A scaled 200 comes out as -56.
        /// </summary>
        public static sbyte CoerceAntiLagPressaoMinimaBackToByte(decimal pressao)
        {
            return unchecked((sbyte)(int)ParaCampo(pressao, 0, DivisorAntiLagPressaoMinima));
        }

        public static byte CoerceCheckControlPressaoOleoDesligaMotorBackToByte(decimal pressao)
        {
            return (byte)ParaCampo(pressao, SomadorCheckControlPressaoOleoDesligaMotor, DivisorCheckControlPressaoOleoDesligaMotor);
        }

        public static byte CoerceNitroPressaoMinimaBackToByte(decimal pressao)
        {
            return (byte)ParaCampo(pressao, SomadorNitroPressaoMinima, DivisorNitroPressaoMinima);
        }

        public static byte CoerceAlarmePressaoMinimaCombustivelBackToByte(decimal pressao)
        {
            return (byte)ParaCampo(pressao, SomadorAlarmePressaoMinimaCombustivel, DivisorAlarmePressaoMinimaCombustivel);
        }

        public static sbyte CoerceAvisoExcessoPressaoBack(decimal pressao)
        {
            return (sbyte)ParaCampo(pressao, 0, DivisorAvisoExcessoPressao);
        }

        public static short CoercePressaoAlvoThreeStepBackToShort(decimal pressao)
        {
            return (short)ParaCampo(pressao, 0, DivisorPressaoAlvoThreeStep);
        }

        public static short CoerceAlvoCtrlPressaoFreioBackToShort(decimal pressao)
        {
            return (short)ParaCampo(pressao, 0, DivisorAlvoCtrlPressaoFreio);
        }

        public static short CoerceEbcPressaoBackToShort(decimal pressao)
        {
            return (short)ParaCampo(pressao, 0, DivisorEbcPressao);
        }

        public static ushort CoerceEbcPressaoBackToUShort(this decimal pressao)
        {
            return (ushort)ParaCampo(pressao, 0, DivisorEbcPressao);
        }

        /// <summary>
        /// Takes its divisor from the caller, unlike the other EBC pressure writers, which use
        /// DivisorEbcPressao.
        /// </summary>
        public static sbyte CoerceEbcPressaoBackToSByte(decimal pressao, int divisor)
        {
            return (sbyte)ParaCampo(pressao, 0, divisor);
        }

        public static byte CoerceAcionamentoMAPBack(decimal pressao)
        {
            return (byte)ParaCampo(pressao, SomadorAcionamentoMAP, DivisorAcionamentoMAP);
        }

        public static ushort CoerceSondaMapaBackToUshort(decimal lambda)
        {
            return (ushort)ParaCampo(lambda, SomadorSondaMapa, DivisorSondaMapa);
        }

        public static short CoerceCorrecaoAlvoSondaBack(decimal lambda)
        {
            return (short)ParaCampo(lambda, 0, DivisorCorrecaoAlvoSonda);
        }

        public static ushort CoerceSondaAlvoLimiteBackToUshort(decimal lambda)
        {
            return (ushort)ParaCampo(lambda, SomadorSondaAlvoLimite, DivisorSondaAlvoLimite);
        }

        public static byte CoerceTensaoBackToByte(decimal tensao)
        {
            return (byte)ParaCampo(tensao, SomadorTensao, DivisorTensao);
        }

        /// <summary>
        /// Uses the same offset as CoerceTensaoBackToByte but DivisorTensaoShort for the 16-bit
        /// field.
        /// </summary>
        public static short CoerceTensaoBackToShort(decimal tensao)
        {
            return (short)ParaCampo(tensao, SomadorTensao, DivisorTensaoShort);
        }

        /// <summary>Tensão em porcentagem da tensão de referência.</summary>
        public static byte CoerceTensaoPorcentagemBack(decimal tensao, decimal referencia)
        {
            // For example, 4.5 against a reference of 5 gives 90. A reference of 0 throws
            // DivideByZeroException, and a result below 0 or above 255 throws OverflowException.
            return (byte)Math.Round(tensao / referencia * 100m, MidpointRounding.AwayFromZero);
        }

        public static short CoerceVoltagemTabelasSensoresBack(decimal tensao)
        {
            return (short)ParaCampo(tensao, 0, DivisorVoltagemTabelasSensores);
        }

        /// <summary>
        /// Reads back what CoerceVoltagemTabelasSensoresBack writes, without rounding.
        /// </summary>
        public static decimal CoerceVoltagemTabelasSensores(short campo)
        {
            return DoCampo(campo, 0, DivisorVoltagemTabelasSensores);
        }

        public static short CoercePontoIgnicaoBack(this decimal ponto)
        {
            return (short)ParaCampo(ponto, 0, DivisorPontoIgnicao);
        }

        public static decimal CoercePontoIgnicao(short campo)
        {
            return DoCampo(campo, 0, DivisorPontoIgnicao);
        }

        public static short CoerceAlinhamentoPrimeiroDenteBack(decimal graus)
        {
            return (short)ParaCampo(graus, 0, DivisorAlinhamentoPrimeiroDente);
        }

        public static short CoerceAjusteDistribuidorBack(decimal graus)
        {
            return (short)ParaCampo(graus, 0, DivisorAjusteDistribuidor);
        }

        public static ushort CoerceJanelaDistribuidorBack(decimal graus)
        {
            return (ushort)ParaCampo(graus, SomadorJanelaDistribuidor, DivisorJanelaDistribuidor);
        }

        public static short CoerceAnguloInjecaoBack(decimal angulo)
        {
            return (short)ParaCampo(angulo, 0, DivisorAnguloInjecao);
        }

        public static byte CoerceMarchaLentaPontoBack(decimal ponto)
        {
            return (byte)ParaCampo(ponto, SomadorMarchaLentaPonto, DivisorMarchaLentaPonto);
        }

        public static sbyte CoercePorcentagemBack(decimal porcentagem)
        {
            return (sbyte)ParaCampo(porcentagem, 0, DivisorPorcentagem);
        }

        public static short CoerceAjusteRapidoBack(decimal porcentagem)
        {
            return (short)ParaCampo(porcentagem, 0, DivisorAjusteRapido);
        }

        public static decimal CoerceAjusteRapido(short campo)
        {
            return DoCampo(campo, 0, DivisorAjusteRapido);
        }

        public static short CoerceCorrecaoDecimalBack(decimal correcao, decimal passo)
        {
            // Counts whole steps. A correction of 0.75 with a 0.5 step is 1.5 steps, which rounds
            // to 2. A step of 0 throws DivideByZeroException.
            return (short)Math.Round(correcao / passo, MidpointRounding.AwayFromZero);
        }

        public static ushort CoerceTempoInjecaoBack(this decimal tempo)
        {
            return (ushort)ParaCampo(tempo, SomadorTempoInjecao, DivisorTempoInjecao);
        }

        public static byte CoerceInjecaoRapidaTempoInjecaoBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorInjecaoRapidaTempoInjecao, DivisorInjecaoRapidaTempoInjecao);
        }

        /// <summary>Pulsos da injeção rápida V2 (campo de 16 bits): centésimos de ms, como os mapas de injeção.</summary>
        public static ushort CoerceInjecaoRapidaTempoInjecaoV2Back(decimal tempo)
        {
            // Uses exactly the scale of CoerceTempoInjecaoBack, so changing that scale changes
            // both fields.
            return (ushort)ParaCampo(tempo, SomadorTempoInjecao, DivisorTempoInjecao);
        }

        public static byte CoerceTempoInjecaoRapidaBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempoInjecaoRapida, DivisorTempoInjecaoRapida);
        }

        public static byte CoerceInjecaoLagBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorInjecaoLag, DivisorInjecaoLag);
        }

        public static byte CoerceTempoBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempo, DivisorTempo);
        }

        public static byte CoerceTempo100MsBack(this decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempo100Ms, DivisorTempo100Ms);
        }

        public static byte CoerceTempo10MsBack(this decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempo10Ms, DivisorTempo10Ms);
        }

        public static byte CoerceMarchaLentaPartidaBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorMarchaLentaPartida, DivisorMarchaLentaPartida);
        }

        public static byte CoerceAtrasoCorteTpsBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorAtrasoCorteTps, DivisorAtrasoCorteTps);
        }

        public static byte CoerceDwellInicialBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorDwellInicial, DivisorDwellInicial);
        }

        public static byte CoerceDwellFinalBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorDwellFinal, DivisorDwellFinal);
        }

        public static byte CoerceDelayNitroBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorDelayNitro, DivisorDelayNitro);
        }

        public static byte CoerceTempoAntiLagBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempoAntiLag, DivisorTempoAntiLag);
        }

        public static byte CoerceTempoBoosterBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempoBooster, DivisorTempoBooster);
        }

        public static byte CoerceTempoControleTracaoPontoBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempoControleTracaoPonto, DivisorTempoControleTracaoPonto);
        }

        public static byte CoerceTracaoTempoTrocaBack(decimal tempo)
        {
            // Divides by TracaoTempoTrocaMultiplicador instead of going through ParaCampo, so no
            // offset is applied. The cast throws if the quotient falls outside 0..255.
            return (byte)Math.Round(tempo / TracaoTempoTrocaMultiplicador, MidpointRounding.AwayFromZero);
        }

        public static byte CoerceTempoCorteArracandaBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempoCorteArrancada, DivisorTempoCorteArrancada);
        }

        public static ushort CoerceTempoCorteArracandaBackV2(decimal tempo)
        {
            // Uses the same offset as the byte version, but with DivisorTempoCorteArrancadaV2 in a
            // 16-bit field.
            return (ushort)ParaCampo(tempo, SomadorTempoCorteArrancada, DivisorTempoCorteArrancadaV2);
        }

        public static byte CoerceDesligarMotorAposTwoStepBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorDesligarMotorAposTwoStep, DivisorDesligarMotorAposTwoStep);
        }

        public static ushort CoerceTempoControleVelocBack(decimal tempo)
        {
            return (ushort)ParaCampo(tempo, SomadorTempoControleVeloc, DivisorTempoControleVeloc);
        }

        public static byte CoerceCorteAquecimenroTempoBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTempoCorteAquecimenro, DivisorTempoCorteAquecimenro);
        }

        public static ushort CoerceTempoEgsBack(decimal tempo)
        {
            return (ushort)ParaCampo(tempo, SomadorTempoEgs, DivisorTempoEgs);
        }

        public static ushort CoerceTempoCalibracaoAtuadoresBack(decimal tempo)
        {
            return (ushort)ParaCampo(tempo, SomadorTempoCalibracaoAtuadores, DivisorTempoCalibracaoAtuadores);
        }

        public static byte CoerceTemposSaidaTemporizadaBack(decimal tempo)
        {
            return (byte)ParaCampo(tempo, SomadorTemposSaidaTemporizada, DivisorTemposSaidaTemporizada);
        }

        public static ushort CoerceTemposSaidaTemporizadaV3Back(decimal tempo)
        {
            return (ushort)ParaCampo(tempo, SomadorTemposSaidaTemporizada, DivisorTemposSaidaTemporizadaV3);
        }

        public static byte CoerceParaquedasAcionamentoAposBack(decimal tempo, SemVersion versao)
        {
            return (byte)ParaCampo(tempo, SomadorParaquedasAcionamentoApos, DivisorParaquedasAcionamentoApos);
        }

        /// <summary>Pré-corte do limitador: até 2,5 s (CorteTemporizado), em centésimos.</summary>
        public static byte CoercePreCorteLimitadorTempoBack(decimal tempo)
        {
            // Shares the 10 ms scale with CoerceTempo10MsBack.
            // CoerceEbcControleFreioAtivarTempoBack below uses the same scale in a 16-bit field.
            return (byte)ParaCampo(tempo, SomadorTempo10Ms, DivisorTempo10Ms);
        }

        public static ushort CoerceEbcControleFreioAtivarTempoBack(decimal tempo)
        {
            return (ushort)ParaCampo(tempo, SomadorTempo10Ms, DivisorTempo10Ms);
        }

        /// <summary>Depois de 6.0.0-beta.32 a correção por bateria tem sinal (até 1,27 ms, AjusteContentViewModel.CoerceMap).</summary>
        private static bool CorrecaoBateriaComSinal(SemVersion versao)
        {
            // The comparison is strictly greater, so 6.0.0-beta.32 itself stays unsigned. Under
            // semantic-version precedence, beta.33 and the 6.0.0 release both compare above it.
            // The string is converted to SemVersion for the comparison.
            return versao > "6.0.0-beta.32";
        }

        public static byte CoerceCorrecaoBateriaBack(decimal tempo, SemVersion versao)
        {
            // From the signed versions on, a negative correction is stored as two's complement, so
            // a scaled -5 becomes 251. On the older unsigned path, any negative result throws
            // OverflowException.
            return CorrecaoBateriaComSinal(versao)
                ? ParaByteComSinal(tempo, SomadorCorrecaoBateria, DivisorCorrecaoBateria)
                : (byte)ParaCampo(tempo, SomadorCorrecaoBateria, DivisorCorrecaoBateria);
        }

        public static ushort CoerceVelocidadeBackToUshort(decimal velocidade)
        {
            return (ushort)ParaCampo(velocidade, SomadorVelocidade, DivisorVelocidade);
        }

        public static ushort CoerceVelocidadeCtrlVelBackToUshort(decimal velocidade)
        {
            return (ushort)ParaCampo(velocidade, SomadorVelocidadeCtrlVel, DivisorVelocidadeCtrlVel);
        }

        public static ushort CoerceVelocidadeDestracaoMarchaBackToUshort(decimal velocidade)
        {
            return (ushort)ParaCampo(velocidade, SomadorDestracaoMarcha, DivisorDestracaoMarcha);
        }

        public static decimal CoerceVelocidadeDestracaoMarchaToDecimal(ushort campo)
        {
            return DoCampo(campo, SomadorDestracaoMarcha, DivisorDestracaoMarcha);
        }

        public static ushort CoerceVelocidadeFatorVelocidadeTracaoBack(decimal velocidade)
        {
            // Rounds to DecimalPlacesVelocidadeFatorVelocidadeTracao places before scaling, so the
            // value is rounded twice. With one place and divisor 100, 12.349 becomes 12.3 and then
            // 1230, rather than 1235.
            return (ushort)ParaCampo(Math.Round(velocidade, DecimalPlacesVelocidadeFatorVelocidadeTracao), SomadorVelocidadeFatorVelocidadeTracao, DivisorVelocidadeFatorVelocidadeTracao);
        }

        public static decimal CoerceVelocidadeFatorVelocidadeTracao(ushort campo)
        {
            return DoCampo(campo, SomadorVelocidadeFatorVelocidadeTracao, DivisorVelocidadeFatorVelocidadeTracao);
        }

        public static byte CoerceFatorVelocidadeTracaoBack(decimal fator)
        {
            return (byte)ParaCampo(fator, SomadorFatorVelocidadeTracao, DivisorFatorVelocidadeTracao);
        }

        public static decimal CoerceFatorVelocidadeTracao(byte campo)
        {
            return DoCampo(campo, SomadorFatorVelocidadeTracao, DivisorFatorVelocidadeTracao);
        }

        public static ushort CoerceRelacaoBack(decimal relacao)
        {
            return (ushort)ParaCampo(relacao, SomadorRelacao, DivisorRelacao);
        }

        public static decimal CoerceRelacao(ushort campo)
        {
            return DoCampo(campo, SomadorRelacao, DivisorRelacao);
        }

        public static ushort CoerceComprimentoBack(decimal comprimento)
        {
            return (ushort)ParaCampo(comprimento, SomadorComprimento, DivisorComprimento);
        }

        public static decimal CoerceComprimento(ushort campo)
        {
            return DoCampo(campo, SomadorComprimento, DivisorComprimento);
        }

        public static ushort CoerceControleAlinhamentoIntensidadeBack(this decimal intensidade)
        {
            return (ushort)ParaCampo(intensidade, SomadorControleAlinhamentoIntensidade, DivisorControleAlinhamentoIntensidade);
        }

        /// <summary>Ganhos Kp/Ki/Kd da borboleta em centésimos.</summary>
        public static ushort CoerceGanhosBorboletaBack(decimal ganho)
        {
            // For example, a gain of 1.234 is stored as 123, and 1.235 becomes 123.5, which rounds
            // to 124.
            return (ushort)ParaCampo(ganho, 0, 100);
        }

        /// <summary>
        /// Frequências gravadas como período em ms (1000 / Hz): 4 a 1000 Hz cabem num byte e o padrão 100 Hz é 10.
        /// </summary>
        public static ushort CoerceFrequenciaBase1000BackToUShort(decimal frequencia)
        {
            // A frequency of zero is written as 0 instead of dividing by zero. 1000 Hz gives 1,
            // and 7 Hz gives 142.857, which rounds to 143. A negative frequency throws
            // OverflowException in the ushort cast.
            return frequencia == 0 ? (ushort)0 : (ushort)Math.Round(1000m / frequencia, MidpointRounding.AwayFromZero);
        }

        public static byte CoerceComandoVariavelFrequenciaBack(decimal frequencia)
        {
            return (byte)CoerceFrequenciaBase1000BackToUShort(frequencia);
        }

        public static byte CoerceNitroPwmFrequenciaBack(decimal frequencia)
        {
            return (byte)CoerceFrequenciaBase1000BackToUShort(frequencia);
        }

        /// <summary>A frequência de um período em ms; o campo zerado (frequência zero) fica com o padrão do modelo.</summary>
        internal static decimal ConvertFrequenciaBase1000(ushort campo, decimal padrao)
        {
            // Undoes the period without rounding: a field of 10 reads as 100 Hz, and a field of 3
            // as 333.33 Hz.
            return campo == 0 ? padrao : 1000m / campo;
        }

        public static byte CoerceFrazeologiaBackToByte(decimal frase)
        {
            // A divisor of 1 only rounds to a whole number, so 2.5 becomes 3.
            return (byte)ParaCampo(frase, 0, 1);
        }

        public static byte CoerceEgsSensibilidadeBack(decimal sensibilidade)
        {
            return (byte)ParaCampo(sensibilidade, 0, 1);
        }

        /// <summary>Força de atuação da EGS pela tensão do strain gage, em centésimos de V.</summary>
        public static ushort CoerceEgsForcaAtuacaoBack(decimal tensao)
        {
            // Unlike CoerceTensaoBackToShort, this adds no SomadorTensao.
            return (ushort)ParaCampo(tensao, 0, DivisorTensaoShort);
        }

        #endregion

        #region Temperaturas

        /// <summary>
        /// Reads the unit from the application settings on every call, so a changed unit applies to
        /// the next conversion.
        /// </summary>
        private static decimal ParaCelsius(decimal temperatura)
        {
            return ParaCelsius(temperatura, InjecaoCompletaSettings.Default.TemperatureUnit);
        }

        private static decimal ParaCelsius(decimal temperatura, TemperatureUnits unidade)
        {
            // Only Fahrenheit is converted: 212 °F gives 100 °C and 32 °F gives 0. Any other unit
            // passes through unchanged.
            return unidade == TemperatureUnits.Farenheit ? (temperatura - 32m) * 5m / 9m : temperatura;
        }

        internal static decimal DeCelsius(decimal celsius)
        {
            // Lets the settings object express a Celsius value in the configured unit for the
            // model.
            return InjecaoCompletaSettings.Default.GetTemperature(celsius);
        }

        /// <summary>O campo de um byte não tem sinal: abaixo de 0 °C (o mínimo da lenta é -20 °C) grava 0.</summary>
        public static byte CoerceTemperaturaBackToByte(decimal temperatura, int somador = 0, int divisor = 1, int decimals = 0)
        {
            // Rounds the Celsius value to the given number of decimals, then scales it. With the
            // defaults, 0 °F becomes -17.78 °C, which rounds to -18 and stays -18 after scaling.
            var campo = ParaCampo(Math.Round(ParaCelsius(temperatura), decimals, MidpointRounding.AwayFromZero), somador, divisor);
            // Clamps before the cast, so out-of-range results saturate instead of throwing: -18
            // becomes 0 and 300 becomes 255.
            return (byte)Math.Min(Math.Max(campo, byte.MinValue), byte.MaxValue);
        }

        public static short CoerceEscalaTemperaturaBackToShort(decimal temperatura)
        {
            // Unlike the byte writers, this does not clamp, so a result outside the short range
            // throws OverflowException.
            return (short)ParaCampo(ParaCelsius(temperatura), SomadorEscalaTemperatura, DivisorEscalaTemperatura);
        }

        public static byte CoerceAvisoTemperaturaMotorBackToByte(decimal temperatura)
        {
            return CoerceTemperaturaBackToByte(temperatura, SomadorAvisoTemperaturaMotor, DivisorAvisoTemperaturaMotor);
        }

        public static byte CoerceTemperaturaEletroventiladorBackToByte(decimal temperatura)
        {
            return CoerceTemperaturaBackToByte(temperatura, SomadorTemperaturaEletroventilador, DivisorTemperaturaEletroventilador);
        }

        public static decimal CoerceTemperaturaEletroventiladorToDecimal(byte campo)
        {
            // Undoes the byte scale, then converts the result from Celsius to the user's unit.
            return DeCelsius(DoCampo(campo, SomadorTemperaturaEletroventilador, DivisorTemperaturaEletroventilador));
        }

        public static byte CoerceMarchaLentaTemperaturaBackToByte(decimal temperatura)
        {
            return CoerceTemperaturaBackToByte(temperatura, SomadorMarchaLentaTemperatura, DivisorMarchaLentaTemperatura);
        }

        public static byte CoerceInjecaoRapidaTemperaturaBackToByte(decimal temperatura)
        {
            return CoerceTemperaturaBackToByte(temperatura, SomadorInjecaoRapidaTemperatura, DivisorInjecaoRapidaTemperatura);
        }

        public static byte CoerceNitroTemperaturaMinimaBackToByte(decimal temperatura)
        {
            return CoerceTemperaturaBackToByte(temperatura, SomadorNitroTemperaturaMinima, DivisorNitroTemperaturaMinima);
        }

        public static short CoerceEstagioMarchaLentaTemperaturaToShort(decimal temperatura)
        {
            // Uses the same offset and divisor as CoerceMarchaLentaTemperaturaBackToByte, but
            // skips both rounding to whole degrees first and clamping. A negative temperature
            // therefore keeps its sign in the 16-bit field.
            return (short)ParaCampo(ParaCelsius(temperatura), SomadorMarchaLentaTemperatura, DivisorMarchaLentaTemperatura);
        }

        public static short CoerceTemperaturaTabelasSensoresBackToShort(decimal temperatura)
        {
            // Rounds the Celsius value to the table's decimal places first; ParaCampo then rounds
            // a second time after scaling.
            var celsius = Math.Round(ParaCelsius(temperatura), TemperaturaTabelasSensoresDecimalPlaces, MidpointRounding.AwayFromZero);
            return (short)ParaCampo(celsius, SomadorTemperaturaTabelasSensores, DivisorTemperaturaTabelasSensores);
        }

        public static decimal CoerceTemperaturaTabelasSensoresToDecimal(short campo)
        {
            // Undoes the table scale, then converts the result from Celsius to the user's unit.
            return DeCelsius(DoCampo(campo, SomadorTemperaturaTabelasSensores, DivisorTemperaturaTabelasSensores));
        }

        #endregion
    }
}
