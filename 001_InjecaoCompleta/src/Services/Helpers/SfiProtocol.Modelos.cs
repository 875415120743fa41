/*
 * Turns the raw fields of an SFI-format configuration into the program's model objects. Each
 * public method takes bytes, words and arrays that were already read and returns a filled model,
 * except ConvertToEbc, which writes into the EBC objects an SFI instance already holds. Scaled
 * values pass through DoCampo with a named adder and divisor, and temperatures then pass through
 * DeCelsius. Flags and enums are cut from shared configuration bytes at named bit positions with
 * ConvertToBool and ConvertToEnum. The SemVersion passed in decides which of two raw layouts is
 * read, or whether a newer flag counts at all. Tables such as the injection and ignition
 * sequences, throttle curves and back-pressure targets are built through the class's map helpers,
 * with axes made here.
 */
using System.Collections.Generic;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;
using InjecaoCompleta.Model.EBC;
using InjecaoCompleta.Model.EGS;
using Semver;

namespace InjecaoCompleta.Services.Helpers
{
    internal static partial class SfiProtocol
    {
        /// <summary>
        /// Builds the lambda-sensor settings from two configuration bytes and three plain fields.
        /// The correction flag and the sensor choice are bit fields read at their named positions.
        /// The model byte is cast straight to ModeloWBOption. The target limit is scaled through
        /// DoCampo, while the limit temperature is copied unscaled.
        /// </summary>
        public static SensorSonda ConvertToSensorSonda(byte configuracoes, byte configuracoes2, byte sondaModelo,
            byte sondaAlvoLimiteTemperatura, ushort sondaAlvoLimite)
        {
            return new SensorSonda
            {
                AtivarCorrecao = ConvertToBool(configuracoes, PosicaoBitSondaAtivada),
                Choice = ConvertToEnum<SensorSondaChoice>(configuracoes2, PosicaoBitTipoSonda),
                ModeloWB = (ModeloWBOption)sondaModelo,
                SondaAlvoLimite = DoCampo(sondaAlvoLimite, SomadorSondaAlvoLimite, DivisorSondaAlvoLimite),
                SondaAlvoLimiteTemperatura = sondaAlvoLimiteTemperatura
            };
        }

        /// <summary>O ar-condicionado da lenta (bit 5 de Configuracoes2 no formato SFI) não existe mais no mapa.</summary>
        public static MarchaLenta ConvertToMarchaLenta(byte motorPassoAbrirPartida, byte motorPassoAbrirLenta,
            byte motorPassoModoFuncionamento, byte motorPassoVelocidadeMaxima, byte tempoAcionamentoPartida,
            byte temperaturaAtivacao, byte intervaloRetesteRotacao, byte enriquecimento, byte atuacaoPontoMaximo,
            byte configuracoes2, byte tpsMotorPasso, ushort rpmArCondicionado, byte motorPassoPosicaoInicial,
            byte motorPassoAbrirAC, byte motorPassoAbrirTpsAlto, byte motorPassoAbrirFrio, byte motorPassoEnriquecimento)
        {
            // The constructor takes, in order: the mode, the maximum stepper speed, the scaled
            // start-up time, the activation temperature (scaled and then converted with
            // DeCelsius), the retest interval, the enrichment and the scaled peak action. The
            // stepper-motor positions and the air-conditioning rpm are plain copies set in the
            // object initializer, after the constructor has run.
            return new MarchaLenta((ModoFuncionamentoMotorPasso)motorPassoModoFuncionamento,
                motorPassoVelocidadeMaxima,
                DoCampo(tempoAcionamentoPartida, SomadorMarchaLentaPartida, DivisorMarchaLentaPartida),
                DeCelsius(DoCampo(temperaturaAtivacao, SomadorMarchaLentaTemperatura, DivisorMarchaLentaTemperatura)),
                intervaloRetesteRotacao,
                enriquecimento,
                DoCampo(atuacaoPontoMaximo, SomadorMarchaLentaPonto, DivisorMarchaLentaPonto),
                false)
            {
                MotorPassoAbrirPartida = motorPassoAbrirPartida,
                MotorPassoAbrirLenta = motorPassoAbrirLenta,
                TpsMotorPasso = tpsMotorPasso,
                RpmArCondicionado = rpmArCondicionado,
                MotorPassoPosicaoInicial = motorPassoPosicaoInicial,
                MotorPassoAbrirAC = motorPassoAbrirAC,
                MotorPassoAbrirTpsAlto = motorPassoAbrirTpsAlto,
                MotorPassoAbrirFrio = motorPassoAbrirFrio,
                MotorPassoEnriquecimento = motorPassoEnriquecimento
            };
        }

        /// <summary>
        /// Reads the single-stage quick-injection layout. The hot-engine temperature is scaled and
        /// converted with DeCelsius, while the cold-engine value stays the raw byte. The maximum
        /// and intermediate pulses share one injection-time scale. The hold time uses the
        /// quick-injection time scale that ConvertToDebitoCombustivel and PreencherEstagio also
        /// use.
        /// </summary>
        public static InjecaoRapida ConvertToInjecaoRapida(byte motorQuente, byte motorFrio, byte pulsoMaximo,
            byte pulsoTotal, ushort rpm, byte tempoInjecaoRapida, byte variacaoCargaRapida, ushort rotacaoIntermediaria,
            byte pulsoIntermediario)
        {
            return new InjecaoRapida
            {
                MotorQuente = DeCelsius(DoCampo(motorQuente, SomadorInjecaoRapidaTemperatura, DivisorInjecaoRapidaTemperatura)),
                MotorFrio = motorFrio,
                PulsoMaximo = DoCampo(pulsoMaximo, SomadorInjecaoRapidaTempoInjecao, DivisorInjecaoRapidaTempoInjecao),
                PulsoTotal = pulsoTotal,
                RPM = rpm,
                TempoInjecaoRapida = DoCampo(tempoInjecaoRapida, SomadorTempoInjecaoRapida, DivisorTempoInjecaoRapida),
                VariacaoCargaRapida = variacaoCargaRapida,
                RotacaoIntermediaria = rotacaoIntermediaria,
                PulsoIntermediario = DoCampo(pulsoIntermediario, SomadorInjecaoRapidaTempoInjecao, DivisorInjecaoRapidaTempoInjecao)
            };
        }

        /// <summary>Os limites de temperatura não têm lugar no modelo (nem no mapa).</summary>
        public static InjecaoRapidaV2 ConvertToInjecaoRapidaV2(byte variacaoCargaRapida, byte pulsoMaximo,
            byte temperaturaFrio, ushort pulsoInicialFrio, ushort pulsoIntermediarioFrio, ushort rotacaoIntermediariaFrio,
            ushort rotacaoMaximaFrio, byte manterPorFrio, byte temperaturaQuente, ushort pulsoInicialQuente,
            ushort pulsoIntermediarioQuente, ushort rotacaoIntermediariaQuente, ushort rotacaoMaximaQuente,
            byte manterPorQuente, byte temperaturaLimiteFrio, byte temperaturaLimiteQuente)
        {
            // Only the two shared values are set here. The cold and hot stages are not created but
            // filled in place, so this relies on the Frio and Quente instances that the new
            // InjecaoRapidaV2 already holds.
            var injecaoRapida = new InjecaoRapidaV2
            {
                VariacaoCargaRapida = variacaoCargaRapida,
                PulsoMaximo = pulsoMaximo
            };
            // Both calls take the same kind of arguments in the same order, one group for the cold
            // stage and one for the hot stage. Swapping an argument group would swap the stages.
            PreencherEstagio(injecaoRapida.Frio, temperaturaFrio, pulsoInicialFrio, pulsoIntermediarioFrio,
                rotacaoIntermediariaFrio, rotacaoMaximaFrio, manterPorFrio);
            PreencherEstagio(injecaoRapida.Quente, temperaturaQuente, pulsoInicialQuente, pulsoIntermediarioQuente,
                rotacaoIntermediariaQuente, rotacaoMaximaQuente, manterPorQuente);
            return injecaoRapida;
        }

        /// <summary>
        /// Writes one quick-injection stage in place. Unlike the layout read by
        /// ConvertToInjecaoRapida, the initial and intermediate pulses here are 16-bit values on
        /// the general injection-time scale (SomadorTempoInjecao, DivisorTempoInjecao). The stage
        /// temperature and the hold time keep the quick-injection scales.
        /// </summary>
        private static void PreencherEstagio(EstagioInjecaoRapida estagio, byte temperatura, ushort pulsoInicial,
            ushort pulsoIntermediario, ushort rotacaoIntermediaria, ushort rotacaoMaxima, byte manterPor)
        {
            estagio.Temperatura = DeCelsius(DoCampo(temperatura, SomadorInjecaoRapidaTemperatura, DivisorInjecaoRapidaTemperatura));
            estagio.PulsoInicial = DoCampo(pulsoInicial, SomadorTempoInjecao, DivisorTempoInjecao);
            estagio.PulsoIntermediario = DoCampo(pulsoIntermediario, SomadorTempoInjecao, DivisorTempoInjecao);
            estagio.RotacaoIntermediaria = rotacaoIntermediaria;
            estagio.RotacaoMaxima = rotacaoMaxima;
            // The raw keep-for value lands in TempoInjecaoRapida, on the same scale as the hold
            // time of the single-stage layout.
            estagio.TempoInjecaoRapida = DoCampo(manterPor, SomadorTempoInjecaoRapida, DivisorTempoInjecaoRapida);
        }

        /// <summary>
        /// Fuel-flow settings: the maximum rpm, the load variation and the percentage are copied
        /// raw. Only the time is scaled, on the quick-injection time scale.
        /// </summary>
        public static DebitoCombustivel ConvertToDebitoCombustivel(ushort rpmMaximo, byte variacaoCarga, byte porcentagem,
            byte tempo)
        {
            return new DebitoCombustivel
            {
                DebitoRpmMaximo = rpmMaximo,
                DebitoVariacaoCarga = variacaoCarga,
                DebitoPorcentagem = porcentagem,
                DebitoTempo = DoCampo(tempo, SomadorTempoInjecaoRapida, DivisorTempoInjecaoRapida)
            };
        }

        /// <summary>
        /// A sequência de injeção vem em bits (bit 15 - coluna de cada linha) a partir de
        /// <see cref="VersaoNovaSequenciaInjecao"/>, antes como o número do injetor em cada célula; sem a sequência
        /// suplementar, os injetores suplementares dão a coluna de cada linha.
        /// </summary>
        public static ConfiguracoesInjecao ConvertToConfiguracoesInjecao(ushort rotacaoMaxima, sbyte pressaoMaximaTurbo,
            byte deadTimeInjetores, byte tipoInjecaoMotor, byte configuracoes, byte modoInjecao, byte configuracoes2,
            byte configuracoes3, byte[,] sequenciaInjecaoLegado, ushort[] sequenciaInjecao,
            ushort[] sequenciaInjecaoSuplementar, byte[] selecaoMapaInjecao, byte configuracoes4,
            ushort rotacaoSemiSequencial, IList<RPM> linhasRotacao, byte selecaoMapaSuplementar, byte[] injetorSuplementar)
        {
            // Plain values and bit fields come first. PressaoMaximaTurbo is signed and scaled with
            // a zero adder. The enum settings are cut from Configuracoes through Configuracoes4 at
            // their named bit positions. The semi-sequential rpm is wrapped in an RPM value.
            var configuracoesInjecao = new ConfiguracoesInjecao
            {
                RotacaoMaxima = rotacaoMaxima,
                PressaoMaximaTurbo = DoCampo(pressaoMaximaTurbo, 0, DivisorPressaoMaximaTurbo),
                DeadTimeInjetores = DoCampo(deadTimeInjetores, SomadorTempo, DivisorTempo),
                TipoInjecaoMotor = (TipoInjecaoMotor)tipoInjecaoMotor,
                ModoInjecao = (ModoInjecao)modoInjecao,
                TipoInjecaoRapida = ConvertToEnum<TipoInjecaoRapida>(configuracoes, PosicaoBitTipoInjecaoRapida),
                TipoMarchaLenta = ConvertToEnum<TipoMarchaLenta>(configuracoes, PosicaoBitTipoMarchaLenta),
                TipoMapaInjecao = ConvertToEnum<TipoMapa>(configuracoes2, PosicaoBitTipoMapaInjecao),
                SaidaBanca5 = ConvertToEnum<SaidaBanca5>(configuracoes3, PosicaoBitSaidaBanca5),
                CargaCorrecaoSonda = ConvertToEnum<TipoCarga>(configuracoes3, BitCargaCorrecaoSonda),
                SincronismoInjecao = ConvertToEnum<SincronismoInjecao>(configuracoes4, PosicaoBitBordaSincronismoFase),
                RotacaoSemiSequencial = new RPM(rotacaoSemiSequencial),
                SelecaoMapaSuplementar = new SelecaoMapaField { Value = selecaoMapaSuplementar }
            };
            // Each selection byte is appended, in input order, to the SelecaoMapaInjecao list the
            // new model already holds; an empty array leaves that list as created.
            foreach (var selecao in selecaoMapaInjecao)
            {
                configuracoesInjecao.SelecaoMapaInjecao.Add(new SelecaoMapaField { Value = selecao });
            }
            // The main sequence is tried from three sources in turn. First come the 16-bit row
            // masks when present. Next is the legacy row-by-column array, where any non-zero cell
            // counts as marked. With no source at all, every cell stays unmarked. Column c is bit
            // 15 - c of its row, so column 0 is the highest bit: a row of 0x8000 marks only column
            // 0.
            if (sequenciaInjecao != null)
            {
                configuracoesInjecao.SequenciaInjecao = ConvertToSequencia(NumLinhasInjecao, NumColunasInjecao, n => new Bico(n),
                    (l, c) => ConvertToBool(sequenciaInjecao[l], 15 - c));
            }
            else
            {
                configuracoesInjecao.SequenciaInjecao = ConvertToSequencia(NumLinhasInjecao, NumColunasInjecao, n => new Bico(n),
                    (l, c) => sequenciaInjecaoLegado != null && sequenciaInjecaoLegado[l, c] != 0);
            }
            // The supplementary sequence reads masks the same way when they are present. Without
            // them, row l takes its column from injetorSuplementar[l], and the cell is marked only
            // where the stored number equals the column position. A row holding 2 marks only
            // column 2, and rows past the end of that array stay unmarked.
            if (sequenciaInjecaoSuplementar != null)
            {
                configuracoesInjecao.SequenciaInjecaoSuplementar = ConvertToSequencia(NumLinhasInjecao, NumColunasInjecao, n => new Bico(n),
                    (l, c) => ConvertToBool(sequenciaInjecaoSuplementar[l], 15 - c));
            }
            else
            {
                configuracoesInjecao.SequenciaInjecaoSuplementar = ConvertToSequencia(NumLinhasInjecao, NumColunasInjecao, n => new Bico(n),
                    (l, c) => l < injetorSuplementar.Length && injetorSuplementar[l] == c);
            }
            return configuracoesInjecao;
        }

        /// <summary>Linhas (sequência 1..linhas) por colunas (bico/bobina 1..colunas) de marcações.</summary>
        internal static IMapa<BooleanField, TCarga, Sequencia> ConvertToSequencia<TCarga>(int linhas, int colunas,
            System.Func<int, TCarga> carga, System.Func<int, int, bool> marcado)
        {
            // Row labels are Sequencia 1 to linhas, and column headers come from the carga factory
            // for 1 to colunas. With linhas 2, colunas 3 and n => new Bico(n), the rows are
            // Sequencia(1) and Sequencia(2) and the columns are Bico(1) to Bico(3). Each cell
            // becomes a BooleanField holding what marcado returns for that row and column. The
            // generic header type lets injector and coil sequences share this code.
            var sequencias = Enumerable.Range(1, linhas).Select(n => new Sequencia(n)).ToList();
            var cargas = Enumerable.Range(1, colunas).Select(carga).ToList();
            return ConvertToMapa<BooleanField, TCarga, Sequencia>(sequencias, cargas,
                (l, c) => new BooleanField { Value = marcado(l, c) });
        }

        /// <summary>
        /// O campo SinalIgnicao guarda o tipo de ignição; o sinal fica no bit 0 de Configuracoes e no bit 5 de
        /// Configuracoes2. A sensibilidade do sensor de rotação é gravada menos um.
        /// </summary>
        public static ConfiguracoesIgnicao ConvertToConfiguracoesIgnicao(byte tipoIgnicao, byte numeroDentesFonica,
            byte numeroFalhasFonica, byte alinhamentoRoda, short alinhamentoPrimeiroDente, short ajusteDistribuidor,
            ushort janelaDistribuidor, byte numeroCilindros, byte dwellInicial, byte dwellFinal, byte configuracoes2,
            byte faseComando, byte configuracoes, byte configuracoes4, byte[] sequenciaIgnicao, byte configuracoes3,
            byte tensaoRefRpm, byte tensaoRefFase, byte sensibilidadeSensorRotacao, byte tensaoRefRpmAlta,
            byte denteInicial, byte denteFinal, byte denteInicialFase2, byte denteFinalFase2, byte configuracoes5,
            byte filtroRpmBaixo, byte filtroRpmAlto)
        {
            // The two signal flags are OR-ed into one value: the ignition-signal flag goes through
            // Bit at position 0 and the magneto flag at position 1. That value is then cast to
            // SinalIgnicao.
            var sinal = Bit(ConvertToBool(configuracoes, PosicaoBitSinalIgnicao), 0)
                | Bit(ConvertToBool(configuracoes2, PosicaoBitIgnicaoMagneto), 1);
            // Alignment and distributor adjustment are signed and scaled with a zero adder, and
            // the packed settings come from Configuracoes through Configuracoes5. The ignition
            // sequence has one row per byte of sequenciaIgnicao and eight coil columns. Column c
            // reads bit c of its row directly, not the 15 - c used for injection, so a row of 0x05
            // marks columns 0 and 2. The sensitivity adds back one: raw 0 gives 1, and raw 255
            // wraps to 0 in an unchecked context.
            return new ConfiguracoesIgnicao
            {
                TipoIgnicao = (TipoIgnicao)tipoIgnicao,
                SinalIgnicao = (SinalIgnicao)sinal,
                NumeroDentesFonica = numeroDentesFonica,
                NumeroFalhasFonica = numeroFalhasFonica,
                AlinhamentoRoda = alinhamentoRoda,
                AlinhamentoPrimeiroDente = DoCampo(alinhamentoPrimeiroDente, 0, DivisorAlinhamentoPrimeiroDente),
                AjusteDistribuidor = DoCampo(ajusteDistribuidor, 0, DivisorAjusteDistribuidor),
                JanelaDistribuidor = DoCampo(janelaDistribuidor, SomadorJanelaDistribuidor, DivisorJanelaDistribuidor),
                NumeroCilindros = numeroCilindros,
                DwellInicial = DoCampo(dwellInicial, SomadorDwellInicial, DivisorDwellInicial),
                DwellFinal = DoCampo(dwellFinal, SomadorDwellFinal, DivisorDwellFinal),
                FaseComando = (FaseComando)faseComando,
                SensorRodaFonica = ConvertToEnum<SensorRodaFonica>(configuracoes2, PosicaoBitSensorRodaFonica),
                BordaFaseComando = ConvertToBool(configuracoes2, PosicaoBitBordaFaseComando),
                TipoSaidaIgnicao = ConvertToEnum<TipoSaidaIgnicao>(configuracoes2, PosicaoBitTipoSaidaIgnicao),
                TipoMapaIgnicao = ConvertToEnum<TipoMapa>(configuracoes4, PosicaoBitTipoMapaIgnicao),
                SincronismoFase = ConvertToEnum<SincronismoFase>(configuracoes4, PosicaoBitSincronismoFase),
                TipoMotor = ConvertToEnum<TipoMotor>(configuracoes4, PosicaoBitTipoMotor),
                BordaSensorRotacao = ConvertToBool(configuracoes3, PosicaoBitBordaSensorRotacao),
                MultiplosDentes = ConvertToBool(configuracoes5, PosicaoBitFaseMultiDentes),
                SequenciaIgnicao = ConvertToSequencia(sequenciaIgnicao.Length, 8, n => new Bobina(n),
                    (l, c) => ConvertToBool(sequenciaIgnicao[l], c)),
                TensaoRefRpm = ConvertTensaoPorcentagem(tensaoRefRpm),
                TensaoRefFase = ConvertTensaoPorcentagem(tensaoRefFase),
                TensaoRefRpmAlta = ConvertTensaoPorcentagem(tensaoRefRpmAlta),
                SensibilidadeSensorRotacao = (byte)(sensibilidadeSensorRotacao + 1),
                DenteInicial = denteInicial,
                DenteFinal = denteFinal,
                DenteInicialFase2 = denteInicialFase2,
                DenteFinalFase2 = denteFinalFase2,
                FiltroRpmBaixo = filtroRpmBaixo,
                FiltroRpmAlto = filtroRpmAlto
            };
        }

        /// <summary>
        /// Turns a percentage of the 3.3 V reference into volts, in decimal arithmetic. For
        /// example, 50 gives 50 × 3.3 / 100 = 1.65 and 100 gives 3.3. The result is not clamped, so
        /// 255 gives 8.415.
        /// </summary>
        private static decimal ConvertTensaoPorcentagem(byte porcentagem)
        {
            return porcentagem * TensaoReferencia / 100m;
        }

        /// <summary>
        /// Reference voltage behind the three sensor reference thresholds of the ignition settings.
        /// It is internal, so code elsewhere in the assembly can read the same figure.
        /// </summary>
        internal const decimal TensaoReferencia = 3.3m;

        /// <summary>
        /// Deceleration cut-off: the rpm is copied raw and the delay is scaled on its own TPS
        /// cut-off scale.
        /// </summary>
        public static CorteDesaceleracao ConvertToCorteDesaceleracao(ushort rotacaoCorte, byte atrasoCorte)
        {
            return new CorteDesaceleracao
            {
                RotacaoCorteTPS = rotacaoCorte,
                AtrasoCorteTPS = DoCampo(atrasoCorte, SomadorAtrasoCorteTps, DivisorAtrasoCorteTps)
            };
        }

        /// <summary>
        /// Os atrasos de alarme vêm na ordem em que SerializeSFI grava: o primeiro é o da pressão mínima de óleo, o
        /// segundo o da pressão de óleo sem rotação.
        /// </summary>
        public static CheckControl ConvertToCheckControl(ushort avisoExcessoRotacao, sbyte avisoExcessoPressao,
            byte avisoTemperaturaMotor, byte avisoInjetorAberto, byte alarmePressaoMinimaOleo,
            byte alarmePressaoMinimaOleoSRpm, ushort rotacaoModoSeguranca, ushort rotacaoMinimaOleo,
            byte pressaoMinimaCombustivel, byte acaoAlarmePressaoCombustivel, byte acaoAlarmeExcessoPressao,
            byte acaoAlarmeExcessoTemperaturaMotor, byte acaoAlarmeInjetorAberto, byte acaoAlarmePressaoMinimaOleo,
            byte acaoAlarmeFaltaFase, byte acaoAlarmeExcessoRotacao, byte delayPressaoMinimaOleo,
            byte delayPressaoMinimaOleoSRpm, byte delayPressaoMinimaOleoPartida, byte delayPressaoMinimaCombustivel,
            byte delayExcessoTemperaturaMotor, byte delayExcessoPressao)
        {
            // The two minimum oil-pressure alarms share one scale. The engine-temperature warning
            // is scaled and converted with DeCelsius, and the signed overpressure warning uses a
            // zero adder. The action bytes are copied raw, and all six delays use the 100 ms time
            // scale.
            return new CheckControl
            {
                AvisoExcessoRotacao = avisoExcessoRotacao,
                AvisoExcessoPressao = DoCampo(avisoExcessoPressao, 0, DivisorAvisoExcessoPressao),
                AvisoTemperaturaMotor = DeCelsius(DoCampo(avisoTemperaturaMotor, SomadorAvisoTemperaturaMotor, DivisorAvisoTemperaturaMotor)),
                AvisoInjetorAberto = avisoInjetorAberto,
                AlarmePressaoMinimaOleo = DoCampo(alarmePressaoMinimaOleo, SomadorCheckControlPressaoOleoDesligaMotor, DivisorCheckControlPressaoOleoDesligaMotor),
                AlarmePressaoMinimaOleoSRpm = DoCampo(alarmePressaoMinimaOleoSRpm, SomadorCheckControlPressaoOleoDesligaMotor, DivisorCheckControlPressaoOleoDesligaMotor),
                RotacaoModoSeguranca = rotacaoModoSeguranca,
                RotacaoMinimaOleo = rotacaoMinimaOleo,
                PressaoMinimaCombustivel = DoCampo(pressaoMinimaCombustivel, SomadorAlarmePressaoMinimaCombustivel, DivisorAlarmePressaoMinimaCombustivel),
                AcaoAlarmePressaoCombustivel = acaoAlarmePressaoCombustivel,
                AcaoAlarmeExcessoPressao = acaoAlarmeExcessoPressao,
                AcaoAlarmeExcessoTemperaturaMotor = acaoAlarmeExcessoTemperaturaMotor,
                AcaoAlarmeInjetorAberto = acaoAlarmeInjetorAberto,
                AcaoAlarmePressaoMinimaOleo = acaoAlarmePressaoMinimaOleo,
                AcaoAlarmeFaltaFase = acaoAlarmeFaltaFase,
                AcaoAlarmeExcessoRotacao = acaoAlarmeExcessoRotacao,
                DelayPressaoMinimaOleo = DoCampo(delayPressaoMinimaOleo, SomadorTempo100Ms, DivisorTempo100Ms),
                DelayPressaoMinimaOleoSRpm = DoCampo(delayPressaoMinimaOleoSRpm, SomadorTempo100Ms, DivisorTempo100Ms),
                DelayPressaoMinimaOleoPartida = DoCampo(delayPressaoMinimaOleoPartida, SomadorTempo100Ms, DivisorTempo100Ms),
                DelayPressaoMinimaCombustivel = DoCampo(delayPressaoMinimaCombustivel, SomadorTempo100Ms, DivisorTempo100Ms),
                DelayExcessoTemperaturaMotor = DoCampo(delayExcessoTemperaturaMotor, SomadorTempo100Ms, DivisorTempo100Ms),
                DelayExcessoPressao = DoCampo(delayExcessoPressao, SomadorTempo100Ms, DivisorTempo100Ms)
            };
        }

        /// <summary>
        /// Rev limiter: the mode byte is cast straight to ModoLimitadorRotacao. The ignition retard
        /// uses the ignition-point divisor with a zero adder, and the pre-cut time uses the 10 ms
        /// scale. The rest are copied unchanged.
        /// </summary>
        public static LimitadorRotacao ConvertToLimitadorRotacao(byte modo, ushort rotacaoCorte, ushort rotacaoPonto,
            ushort atrasoPonto, byte porcentagemCorte, sbyte correcaoInjecao, ushort preCorteRpm, byte preCorteTempo)
        {
            return new LimitadorRotacao
            {
                ModoLimitadorRotacao = (ModoLimitadorRotacao)modo,
                RotacaoCorte = rotacaoCorte,
                RotacaoPonto = rotacaoPonto,
                AtrasoPonto = DoCampo(atrasoPonto, 0, DivisorPontoIgnicao),
                PorcentagemCorte = porcentagemCorte,
                CorrecaoInjecao = correcaoInjecao,
                PreCorteLimitadorRpm = preCorteRpm,
                PreCorteLimitadorTempo = DoCampo(preCorteTempo, SomadorTempo10Ms, DivisorTempo10Ms)
            };
        }

        /// <summary>
        /// Third-step values: the ignition point passes through CoercePontoIgnicao and the signed
        /// target pressure is scaled with a zero adder. The cut rpm and the enrichment are copied
        /// unchanged.
        /// </summary>
        public static ThreeStep ConvertToThreeStep(ushort rotacaoCorte, short pontoIgnicao, sbyte enriquecimento,
            short pressaoAlvo)
        {
            return new ThreeStep
            {
                RotacaoCorteThreeStep = rotacaoCorte,
                PontoIgnicaoThreeStep = CoercePontoIgnicao(pontoIgnicao),
                EnriquecimentoThreeStep = enriquecimento,
                PressaoAlvoThreeStep = DoCampo(pressaoAlvo, 0, DivisorPressaoAlvoThreeStep)
            };
        }

        /// <summary>O primeiro dos cortes de ignição (rotação, atraso, porcentagem) é o do 2-step.</summary>
        public static CorteArrancada ConvertToCorteArrancada(ushort rotacaoCorte, short pontoIgnicao,
            ushort ativacaoCorrecoes, sbyte enriquecimento, ushort rotacaoPonto, ushort atrasoPonto, byte porcentagemCorte,
            byte porcentagemNitroTwoStep, byte tpsTwoStep, byte porcentagemCorteTwoStep, ushort sondaAlvo,
            byte configuracoes5, ushort aberturaBE, ushort rotacaoAcima, short atrasoPontoTwoStep, SemVersion versao)
        {
            // AtrasoPonto is unsigned and scaled by the ignition-point divisor. AtrasoPontoTwoStep
            // is signed and passes through CoercePontoIgnicao, like PontoIgnicao. The
            // advanced-mode flag comes from Configuracoes5, the target lambda uses the map lambda
            // scale and the throttle opening uses the TPS scale.
            return new CorteArrancada
            {
                RotacaoCorte = rotacaoCorte,
                PontoIgnicao = CoercePontoIgnicao(pontoIgnicao),
                AtivacaoCorrecoes = ativacaoCorrecoes,
                Enriquecimento = enriquecimento,
                RotacaoPonto = rotacaoPonto,
                AtrasoPonto = DoCampo(atrasoPonto, 0, DivisorPontoIgnicao),
                PorcentagemCorte = porcentagemCorte,
                PorcentagemNitroTwoStep = porcentagemNitroTwoStep,
                TpsTwoStep = tpsTwoStep,
                PorcentagemCorteTwoStep = porcentagemCorteTwoStep,
                SondaAlvo = DoCampo(sondaAlvo, SomadorSondaMapa, DivisorSondaMapa),
                ModoAvancado = ConvertToBool(configuracoes5, PosicaoBit2StepModoAvancado),
                AberturaBE = DoCampo(aberturaBE, SomadorTps, DivisorTps),
                RotacaoAcima = rotacaoAcima,
                AtrasoPontoTwoStep = CoercePontoIgnicao(atrasoPontoTwoStep)
            };
        }

        /// <summary>Antes de 6.0.0-alfa os tempos dos estágios são bytes em décimos de s, depois ushorts em centésimos.</summary>
        public static ControleRotacao ConvertToControleRotacao(ushort rpmInicial, byte[] tempoLegado, ushort[] tempo,
            ushort[] rpm, ushort[] rpmAntes, short[] ponto, sbyte[] enriquecimento, sbyte[] porcentagemCorte,
            ushort[] aberturaBE, SemVersion versao)
        {
            // One stage is appended for each of NumEstagiosCorteArrancadaRpm, so every array read
            // in the loop needs at least that many entries.
            var controleRotacao = new ControleRotacao { RpmInicial = rpmInicial };
            for (int i = 0; i < NumEstagiosCorteArrancadaRpm; i++)
            {
                // The version picks the time source. Below 6.0.0-alfa it is the byte array with
                // DivisorTempoCorteArrancada; otherwise it is the ushort array with
                // DivisorTempoCorteArrancadaV2. Only the chosen branch runs, so the other layout's
                // array is never read and may be null. Under Semver ordering a pre-release sorts
                // below its release, so 6.0.0 already takes the new layout.
                controleRotacao.Estagios.Add(new EstagioCorteArrancada
                {
                    Tempo = versao < "6.0.0-alfa"
                        ? DoCampo(tempoLegado[i], SomadorTempoCorteArrancada, DivisorTempoCorteArrancada)
                        : DoCampo(tempo[i], SomadorTempoCorteArrancada, DivisorTempoCorteArrancadaV2),
                    Rpm = rpm[i],
                    RpmAntes = rpmAntes[i],
                    Ponto = CoercePontoIgnicao(ponto[i]),
                    Enriquecimento = enriquecimento[i],
                    PorcentagemCorte = porcentagemCorte[i],
                    AberturaBE = DoCampo(aberturaBE[i], SomadorTps, DivisorTps)
                });
            }
            return controleRotacao;
        }

        /// <summary>Controle de velocidade o tempo todo só a partir de <see cref="VersaoControleVelocidadeSempreAtivo"/>.</summary>
        public static ControleVelocidade ConvertToControleVelocidade(byte modo, ushort[] velocidade, ushort[] tempo,
            short[] ponto, ushort[] velocidadeAntes, sbyte[] porcentagemCorte, sbyte[] correcao, ushort[] fechamentoBE,
            byte configuracoes5, SemVersion versao)
        {
            // Always-on activation needs two conditions: a version at or above
            // VersaoControleVelocidadeSempreAtivo, and the activation bit set in Configuracoes5.
            // On older versions the bit is ignored and activation is only after the two-step.
            var sempreAtivo = versao >= VersaoControleVelocidadeSempreAtivo
                && ConvertToBool(configuracoes5, PosicaoBitControleVelocidadeAtivacao);
            var controleVelocidade = new ControleVelocidade
            {
                Modo = (ControleVelocidadeModo)modo,
                Ativacao = sempreAtivo ? ControleVelocidadeAtivacao.TempoTodo : ControleVelocidadeAtivacao.SomenteAposTwoStep
            };
            // NumEstagiosControleVelocidade stages are appended in order, so each array needs at
            // least that many entries. Both speeds are scaled and then cast to ushort, the
            // ignition point passes through CoercePontoIgnicao, and the throttle closing uses the
            // TPS scale.
            for (int i = 0; i < NumEstagiosControleVelocidade; i++)
            {
                controleVelocidade.Estagios.Add(new EstagioControleVelocidade
                {
                    Velocidade = (ushort)DoCampo(velocidade[i], SomadorVelocidadeCtrlVel, DivisorVelocidadeCtrlVel),
                    Tempo = DoCampo(tempo[i], SomadorTempoControleVeloc, DivisorTempoControleVeloc),
                    Ponto = CoercePontoIgnicao(ponto[i]),
                    VelocidadeAntes = (ushort)DoCampo(velocidadeAntes[i], SomadorVelocidadeCtrlVel, DivisorVelocidadeCtrlVel),
                    PorcentagemCorte = porcentagemCorte[i],
                    Correcao = correcao[i],
                    FechamentoBE = DoCampo(fechamentoBE[i], SomadorTps, DivisorTps)
                });
            }
            return controleVelocidade;
        }

        /// <summary>
        /// After the two-step, the time is a raw copy. The injection correction comes from the
        /// signed byte below 6.0.0-alfa and from the signed 16-bit field from that version on; the
        /// value that is not chosen is ignored.
        /// </summary>
        public static CorrecaoAposTwoStep ConvertToCorrecaoAposTwoStep(byte tempo, sbyte correcaoInjecaoLegado,
            short correcaoInjecao, SemVersion versao)
        {
            return new CorrecaoAposTwoStep
            {
                PosTwoStepTempo = tempo,
                PosTwoStepCorrecaoInjecao = versao < "6.0.0-alfa" ? correcaoInjecaoLegado : correcaoInjecao
            };
        }

        /// <summary>
        /// Datalogger start: the start flag is a bit of Configuracoes2. The burnout start is read
        /// from its bit in Configuracoes only at or above VersaoDataloggerBurnout and is false
        /// before that. The start rpm is copied raw.
        /// </summary>
        public static DataloggerConfig ConvertToDataloggerConfig(byte configuracoes2, ushort rpmIniciar, byte configuracoes,
            SemVersion versao)
        {
            return new DataloggerConfig
            {
                IniciarDataLogger = ConvertToBool(configuracoes2, PosicaoBitIniciarDatalogger),
                IniciarDataLoggerBurnout = versao >= VersaoDataloggerBurnout
                    && ConvertToBool(configuracoes, PosicaoBitIniciarDataloggerBurnout),
                RPMIniciarDataLogger = rpmIniciar
            };
        }

        /// <summary>
        /// Safety cut after the two-step: the engine-off value, the TPS target and the signed MAP
        /// target (pressure scale, zero adder) are scaled, and the target time uses the 100 ms
        /// scale. The load-reduction flag is a bit of Configuracoes5.
        /// </summary>
        public static CorteSegurancaAposTwoStep ConvertToCorteSegurancaAposTwoStep(byte desligarMotor, ushort alvoTps,
            short alvoMap, byte alvoTempo, byte configuracoes5)
        {
            return new CorteSegurancaAposTwoStep
            {
                DesligarMotorAposTwoStep = DoCampo(desligarMotor, SomadorDesligarMotorAposTwoStep, DivisorDesligarMotorAposTwoStep),
                AlvoTps = DoCampo(alvoTps, SomadorTps, DivisorTps),
                AlvoMap = DoCampo(alvoMap, 0, DivisorEscalaPressao),
                AlvoTempo = DoCampo(alvoTempo, SomadorTempo100Ms, DivisorTempo100Ms),
                AcionarComReducaoDaCarga = ConvertToBool(configuracoes5, PosicaoBitCorteSegurancaAcionarComReducaoDaCarga)
            };
        }

        /// <summary>
        /// Anti-lag: the active flag is a bit of Configuracoes2 and the signed minimum pressure
        /// uses a zero adder. The maximum time, the injection time and the activation TPS each use
        /// their own scale. The ignition point passes through CoercePontoIgnicao, and the minimum
        /// rpm is copied raw.
        /// </summary>
        public static AntiLag ConvertToAntiLag(byte configuracoes2, sbyte pressaoMinima, ushort rotacaoMinima,
            byte tempoMaximo, short pontoIgnicao, byte tempoInjecao, byte tpsAtivacao)
        {
            return new AntiLag
            {
                Ativo = ConvertToBool(configuracoes2, PosicaoBitAntiLagAtivo),
                PressaoMinima = DoCampo(pressaoMinima, 0, DivisorAntiLagPressaoMinima),
                RotacaoMinima = rotacaoMinima,
                TempoMaximoAtivacao = DoCampo(tempoMaximo, SomadorTempoAntiLag, DivisorTempoAntiLag),
                PontoIgnicao = CoercePontoIgnicao(pontoIgnicao),
                TempoInjecao = DoCampo(tempoInjecao, SomadorInjecaoLag, DivisorInjecaoLag),
                AntiLagTpsAtivacao = DoCampo(tpsAtivacao, SomadorAntiLagTps, DivisorAntiLagTps)
            };
        }

        /// <summary>
        /// Nitrous settings: the ignition retard passes through CoercePontoIgnicao and the signed
        /// enrichment is copied unchanged.
        /// </summary>
        public static Nitro ConvertToNitro(short atrasoPonto, sbyte enriquecimento)
        {
            return new Nitro
            {
                AtrasoPonto = CoercePontoIgnicao(atrasoPonto),
                Enriquecimento = enriquecimento
            };
        }

        /// <summary>
        /// The three stage triples are converted by ConvertToEstagioBooster and appended in the
        /// order 1, 2, 3 to the Estagios list the new Booster holds. The trigger flag is a bit of
        /// Configuracoes3.
        /// </summary>
        public static Booster ConvertToBooster(byte modo, sbyte pressao1, byte tempo1, ushort rpm1, sbyte pressao2,
            byte tempo2, ushort rpm2, sbyte pressao3, byte tempo3, ushort rpm3, byte configuracoes3)
        {
            var booster = new Booster
            {
                Modo = (ModoBooster)modo,
                Acionamento = ConvertToBool(configuracoes3, PosicaoBitAcionamentoBooster)
            };
            booster.Estagios.Add(ConvertToEstagioBooster(pressao1, tempo1, rpm1));
            booster.Estagios.Add(ConvertToEstagioBooster(pressao2, tempo2, rpm2));
            booster.Estagios.Add(ConvertToEstagioBooster(pressao3, tempo3, rpm3));
            return booster;
        }

        /// <summary>
        /// One boost stage: the signed pressure is scaled with a zero adder, the time is on the
        /// booster time scale and the rpm is copied raw.
        /// </summary>
        private static EstagioBooster ConvertToEstagioBooster(sbyte pressao, byte tempo, ushort rpm)
        {
            return new EstagioBooster
            {
                Pressao = DoCampo(pressao, 0, DivisorPressaoBoosterControl),
                Tempo = DoCampo(tempo, SomadorTempoBooster, DivisorTempoBooster),
                RPM = rpm
            };
        }

        /// <summary>
        /// Variable cam: the frequency byte goes through ConvertFrequenciaBase1000 together with
        /// the shared PWM default. The map load and actuation mode come from Configuracoes4, and
        /// the control type comes from Configuracoes.
        /// </summary>
        public static ComandoVariavel ConvertToComandoVariavel(ushort rotacao, byte ativarTpsEm, byte frequencia,
            byte configuracoes4, byte configuracoes)
        {
            return new ComandoVariavel
            {
                Rotacao = rotacao,
                AtivarTPSEm = ativarTpsEm,
                Frequencia = ConvertFrequenciaBase1000(frequencia, ComandoVariavelPwmConfig.DefaultFrequencia),
                CargaMapa = ConvertToEnum<TipoCarga>(configuracoes4, PosicaoBitComandoVariavelCargaMapa),
                ModoAcionamento = ConvertToEnum<ComandoVariavel.ModoAcionamentoOptions>(configuracoes4, PosicaoBitComandoVariavelModoAcionamento),
                TipoControle = ConvertToEnum<ComandoVariavel.TipoControleOptions>(configuracoes, PosicaoBitComandoVariavelTipoControle)
            };
        }

        /// <summary>Os estágios extras (a partir de 7.3) só vêm quando o equipamento os tem.</summary>
        public static ControleTracaoPonto ConvertToControleTracaoPonto(byte modo, short[] correcao, byte[] tempo,
            ushort rotacao, byte tempoTroca, sbyte correcaoInjecao, short[] correcaoExtra, byte[] tempoExtra)
        {
            // TempoTroca is the raw byte multiplied by TracaoTempoTrocaMultiplicador; the other
            // header values are copied.
            var controleTracaoPonto = new ControleTracaoPonto
            {
                Modo = (ModoControleTracaoPonto)modo,
                Rotacao = rotacao,
                TempoTroca = tempoTroca * TracaoTempoTrocaMultiplicador,
                CorrecaoInjecao = correcaoInjecao
            };
            // When extra stages are given, they are appended after the base ones, so 5 base
            // corrections plus 2 extra give 7 stages. The loop counts corrections, so the time
            // sequence must be at least as long. Each correction passes through CoercePontoIgnicao
            // and each time is scaled.
            var correcoes = correcaoExtra == null ? correcao : correcao.Concat(correcaoExtra).ToArray();
            var tempos = tempoExtra == null ? tempo : tempo.Concat(tempoExtra).ToArray();
            for (int i = 0; i < correcoes.Length; i++)
            {
                controleTracaoPonto.Estagios.Add(new EstagioControleTracaoPonto
                {
                    Correcao = CoercePontoIgnicao(correcoes[i]),
                    Tempo = DoCampo(tempos[i], SomadorTempoControleTracaoPonto, DivisorTempoControleTracaoPonto)
                });
            }
            return controleTracaoPonto;
        }

        /// <summary>O terceiro dos cortes de ignição (rotação, atraso, porcentagem) é o do burnout.</summary>
        public static CorteAquecimento ConvertToCorteAquecimento(ushort rotacaoCorte, short pontoIgnicao,
            ushort ativacaoCorrecoes, sbyte enriquecimento, byte tps, ushort rotacaoPonto, ushort atrasoPonto,
            byte porcentagemCorte, ushort limitadorRotacao, byte twoStepTempo, ushort sondaAlvo,
            byte burnOutPorcentagemCorte)
        {
            // Burnout cut: the ignition point passes through CoercePontoIgnicao, and the unsigned
            // retard uses the ignition-point divisor. The two-step time has its own scale and the
            // target lambda uses the map lambda scale. The other fields, including the burnout cut
            // percentage, are copied raw.
            return new CorteAquecimento
            {
                RotacaoCorte = rotacaoCorte,
                PontoIgnicao = CoercePontoIgnicao(pontoIgnicao),
                AtivacaoCorrecoes = ativacaoCorrecoes,
                Enriquecimento = enriquecimento,
                TPS = tps,
                RotacaoPonto = rotacaoPonto,
                AtrasoPonto = DoCampo(atrasoPonto, 0, DivisorPontoIgnicao),
                PorcentagemCorte = porcentagemCorte,
                LimitadorRotacao = limitadorRotacao,
                TwoStepTempo = DoCampo(twoStepTempo, SomadorTempoCorteAquecimenro, DivisorTempoCorteAquecimenro),
                SondaAlvo = DoCampo(sondaAlvo, SomadorSondaMapa, DivisorSondaMapa),
                BurnOutPorcentagemCorte = burnOutPorcentagemCorte
            };
        }

        /// <summary>
        /// Both after-start correction values are copied without scaling.
        /// </summary>
        public static CorrecaoInjecaoAposPartida ConvertToCorrecaoInjecaoAposPartida(byte manterPor, byte enriquecimento)
        {
            return new CorrecaoInjecaoAposPartida
            {
                ManterPor = manterPor,
                Enriquecimento = enriquecimento
            };
        }

        /// <summary>
        /// Hands every argument, unchanged and in order, to
        /// SfiToS8000Protocol.ConvertToCalibracoesBorboleta, so throttle calibration is read the
        /// same way for both formats. A change there changes this result too.
        /// </summary>
        public static CalibracoesBorboleta ConvertToCalibracoesBorboleta(byte calibrandoBorboleta, byte sentidoAceleracao,
            ushort pedal1OffsetBaixo, ushort pedal1OffsetAlto, ushort pedal2OffsetBaixo, ushort pedal2OffsetAlto,
            ushort tps1OffsetBaixo, ushort tps1OffsetAlto, ushort tps2OffsetBaixo, ushort tps2OffsetAlto)
        {
            return SfiToS8000Protocol.ConvertToCalibracoesBorboleta(calibrandoBorboleta, sentidoAceleracao, pedal1OffsetBaixo,
                pedal1OffsetAlto, pedal2OffsetBaixo, pedal2OffsetAlto, tps1OffsetBaixo, tps1OffsetAlto, tps2OffsetBaixo, tps2OffsetAlto);
        }

        public static BorboletaConfiguracoesGerais ConvertToBorboletaConfiguracoesGerais(byte modoFuncionamento,
            byte tempoMaximaRotacao, byte forcaAtuacao, ushort rpmLimitadorRotacao, byte limiteAbertura,
            ushort[] relacaoPedalTps, ushort configuracoesBe, ushort kp, ushort ki, ushort kd, SemVersion versao)
        {
            // The PID gains Kp, Ki and Kd are scaled through DoCampo with a zero adder and a
            // divisor of 100. The pedal-to-TPS curve has one column per entry of relacaoPedalTps,
            // headed n × 10, so 11 entries give 0, 10, ..., 100. Each cell is that entry on the
            // throttle scale.
            var borboleta = new BorboletaConfiguracoesGerais
            {
                ModoFuncionamento = (BorboletaModoFuncionamento)modoFuncionamento,
                TempoMaximaRotacao = tempoMaximaRotacao,
                ForcaAtuacao = (ForcaAtuacao)forcaAtuacao,
                RPMLimitadorRotacao = rpmLimitadorRotacao,
                LimiteAbertura = limiteAbertura,
                Kp = DoCampo(kp, 0, 100),
                Ki = DoCampo(ki, 0, 100),
                Kd = DoCampo(kd, 0, 100),
                MapaTPS = ConvertToMapaLinha<OperableTPS, TPS, RPM>(
                    Enumerable.Range(0, relacaoPedalTps.Length).Select(n => new TPS(n * 10)).ToList(),
                    j => new OperableTPS(DoCampo(relacaoPedalTps[j], SomadorBorboletaTps, DivisorBorboletaTps)))
            };
            // When the limiter bit of the throttle configuration word is clear, the rpm just
            // copied is replaced by RpmLimitadorRotacaoBeDesligado. This must run after the
            // initializer to override the raw value.
            if (!ConvertToBool(configuracoesBe, PosicaoBitLimitadorRotacaoBe))
            {
                borboleta.RPMLimitadorRotacao = RpmLimitadorRotacaoBeDesligado;
            }
            return borboleta;
        }

        /// <summary>As posições (%) em décimos; o mapa da lenta tem a escala de rotação da lenta (400 a 2200 rpm).</summary>
        public static BorboletaMarchaLenta ConvertToBorboletaMarchaLenta(SemVersion versao, ushort configuracoesBe,
            byte tempoAbertura, byte tempoFechamento, ushort aberturaMaxima, ushort fechamentoMaximo,
            ushort correcaoArCondicionado, ushort rpmFrio, ushort posicaoMinimaFrio, ushort posicaoPartidaFrio,
            ushort rpmQuente, ushort posicaoMinimaQuente, ushort posicaoPartidaQuente, ushort[] mapaLenta,
            ushort correcaoMotorFrio, byte enriquecimentoArCondicionado, byte tpsDesativaArCondicionado,
            short temperaturaMotorFrio, short temperaturaMotorQuente)
        {
            // The idle rpm axis is n × 200 + 400 per map entry: entry 0 is 400 rpm, entry 1 is
            // 600, and ten entries end at 2200. The ushort cast holds this for up to 326 entries.
            var rotacoesLenta = Enumerable.Range(0, mapaLenta.Length).Select(n => new RPM((ushort)(n * 200 + 400))).ToList();
            // The mode bit chooses the control: set gives idle by temperature, clear gives idle by
            // rpm. All throttle positions and corrections, and every idle map cell, are on the
            // throttle position scale. The rpm targets are raw, and both engine temperatures are
            // scaled and converted with DeCelsius.
            return new BorboletaMarchaLenta
            {
                Modo = ConvertToBool(configuracoesBe, PosicaoBitDesabilitarRpmBe)
                    ? ModoControleMarchaLenta.LentaPorTemperatura
                    : ModoControleMarchaLenta.LentaPorRPM,
                TempoAbertura = tempoAbertura,
                TempoFechamento = tempoFechamento,
                AberturaMaxima = DoCampo(aberturaMaxima, SomadorBorboletaTps, DivisorBorboletaTps),
                FechamentoMaximo = DoCampo(fechamentoMaximo, SomadorBorboletaTps, DivisorBorboletaTps),
                CorrecaoArCondicionado = DoCampo(correcaoArCondicionado, SomadorBorboletaTps, DivisorBorboletaTps),
                RPMFrio = rpmFrio,
                PosicaoMinimaFrio = DoCampo(posicaoMinimaFrio, SomadorBorboletaTps, DivisorBorboletaTps),
                PosicaoPartidaFrio = DoCampo(posicaoPartidaFrio, SomadorBorboletaTps, DivisorBorboletaTps),
                RPMQuente = rpmQuente,
                PosicaoMinimaQuente = DoCampo(posicaoMinimaQuente, SomadorBorboletaTps, DivisorBorboletaTps),
                PosicaoPartidaQuente = DoCampo(posicaoPartidaQuente, SomadorBorboletaTps, DivisorBorboletaTps),
                MapaLenta = ConvertToMapaLinha<OperableTPS, RPM, RPM>(rotacoesLenta,
                    j => new OperableTPS(DoCampo(mapaLenta[j], SomadorBorboletaTps, DivisorBorboletaTps))),
                CorrecaoMotorFrio = DoCampo(correcaoMotorFrio, SomadorBorboletaTps, DivisorBorboletaTps),
                EnriquecimentoArCondicionado = enriquecimentoArCondicionado,
                TPSDesativaArCondicionado = tpsDesativaArCondicionado,
                TemperaturaMotorFrio = DeCelsius(DoCampo(temperaturaMotorFrio, SomadorMarchaLentaTemperatura, DivisorMarchaLentaTemperatura)),
                TemperaturaMotorQuente = DeCelsius(DoCampo(temperaturaMotorQuente, SomadorMarchaLentaTemperatura, DivisorMarchaLentaTemperatura))
            };
        }

        /// <summary>Estágios 6 e 7 (a partir de 7.3) só quando o equipamento os tem.</summary>
        public static Geral ConvertToEgsGeral(ushort forcaAtuacao, ushort forcaAtuacaoAbaixo, byte tipoAtuacao,
            ushort[] rotacaoMinima, byte sensibilidade, ushort[] tempoCorte, ushort[] tempoRearme, byte porcentagemCorte,
            ushort[] tpsBE, byte configuracoes5, short[] correcaoInjecao, short[] correcaoAlvoSonda, byte[] tempoCorrecao,
            ushort[] tempoCorteExtra, ushort[] tempoRearmeExtra, ushort[] rotacaoMinimaExtra, ushort[] tpsBEExtra,
            short[] correcaoInjecaoExtra, short[] correcaoAlvoSondaExtra, byte[] tempoCorrecaoExtra, uint configuracoes6,
            SemVersion versao)
        {
            // Both actuation forces use the short voltage divisor with a zero adder. The
            // keep-cut-while-pressed flag is read from Configuracoes6 only from
            // VersaoManterCorteBotaoApertado on; older versions leave it false.
            var geral = new Geral
            {
                ForcaAtuacao = DoCampo(forcaAtuacao, 0, DivisorTensaoShort),
                ForcaAtuacaoAbaixo = DoCampo(forcaAtuacaoAbaixo, 0, DivisorTensaoShort),
                TipoAtuacao = (TipoAtuacao)tipoAtuacao,
                SensibilidadeStrainGage = sensibilidade,
                EgsPorcentagemCorte = porcentagemCorte,
                ManterCorteBotaoApertado = versao >= VersaoManterCorteBotaoApertado
                    && ConvertToBool(configuracoes6, PosicaoBitManterCorteBotaoApertado)
            };
            // The NumEstagiosEgs base gears are appended first, in order, so every base array
            // needs at least that many entries.
            for (int i = 0; i < NumEstagiosEgs; i++)
            {
                geral.ConfiguracoesMarchas.Add(ConvertToConfiguracaoMarcha(tempoCorte[i], tempoRearme[i], rotacaoMinima[i],
                    tpsBE[i], correcaoInjecao[i], correcaoAlvoSonda[i], tempoCorrecao[i]));
            }
            // Only tempoCorteExtra is checked. When it is present, the other extra arrays are read
            // too, and NumEstagiosExtrasEgs more gears follow the base ones.
            if (tempoCorteExtra != null)
            {
                for (int i = 0; i < NumEstagiosExtrasEgs; i++)
                {
                    geral.ConfiguracoesMarchas.Add(ConvertToConfiguracaoMarcha(tempoCorteExtra[i], tempoRearmeExtra[i],
                        rotacaoMinimaExtra[i], tpsBEExtra[i], correcaoInjecaoExtra[i], correcaoAlvoSondaExtra[i],
                        tempoCorrecaoExtra[i]));
                }
            }
            return geral;
        }

        /// <summary>
        /// One gear: the cut and rearm times share the EGS time scale and the TPS uses the throttle
        /// scale. The injection correction is the raw count times PassoCorrecaoInjecaoEgs, so 25
        /// gives 2.5 and -10 gives -1.0. The lambda-target correction uses a zero adder, and the
        /// correction time uses the 100 ms scale.
        /// </summary>
        private static ConfiguracaoMarcha ConvertToConfiguracaoMarcha(ushort tempoCorte, ushort tempoRearme,
            ushort rotacaoMinima, ushort tpsBE, short correcaoInjecao, short correcaoAlvoSonda, byte tempoCorrecao)
        {
            return new ConfiguracaoMarcha
            {
                TempoCorte = DoCampo(tempoCorte, SomadorTempoEgs, DivisorTempoEgs),
                TempoRearme = DoCampo(tempoRearme, SomadorTempoEgs, DivisorTempoEgs),
                RotacaoMinima = rotacaoMinima,
                TpsBE = DoCampo(tpsBE, SomadorTps, DivisorTps),
                CorrecaoInjecao = correcaoInjecao * PassoCorrecaoInjecaoEgs,
                CorrecaoAlvoSonda = DoCampo(correcaoAlvoSonda, 0, DivisorCorrecaoAlvoSonda),
                TempoCorrecao = DoCampo(tempoCorrecao, SomadorTempo100Ms, DivisorTempo100Ms)
            };
        }

        /// <summary>
        /// Size of one raw injection-correction count in the EGS gear settings.
        /// </summary>
        private const decimal PassoCorrecaoInjecaoEgs = 0.1m;

        /// <summary>
        /// Preenche as partes do EBC de <paramref name="sfi"/>. O modo de ativação do controle de pressão por tração
        /// vem de EbcConfiguracoes (os mesmos bits que Configuracoes3 repete).
        /// </summary>
        public static void ConvertToEbc(Model.SFI sfi, byte acionamentoApos, ushort acionarAcima, ushort alvoTps,
            short alvoMap, byte alvoTempo, byte duracao, ushort ebcConfiguracoes, byte tempoDesarme, byte tpsMinimo,
            short aumentaPressao, byte configuracao, short pressaoInicial, short pressaoTwoStep,
            short[] pressaoInicialEstagios, short[] pressaoFinalEstagios, ushort[] rpmEstagios, byte[] tempoEstagios,
            ushort[] velocidadeEstagios, ushort diferencaMaxima, ushort diferencaMinima, ushort pressaoAdicional,
            ushort quedaPressao, ushort velocidadeMinima, sbyte pressaoBurnOut, byte configuracoes3, byte atrasoPonto,
            sbyte correcaoInjecao, ushort pulsoInjecaoMaximo, ushort pulsoInjecaoMinimo, ushort pulsoAlivioMaximo,
            ushort pulsoAlivioMinimo, ushort ativarFreio, byte[] estagioEgs, byte configuracoes5, short alvoBurnout,
            short alvoTwoStep, ushort frequenciaFreio, byte intensidadeFreio, SemVersion versao)
        {
            // Unlike the other converters, this returns nothing. It writes into the parachute,
            // booster, brake, traction, burnout and actuator calibration objects that sfi.Ebc
            // already holds, so those must exist before the call. Fields not set here keep their
            // previous values.
            var ebc = sfi.Ebc;

            // Parachute trigger: the speed, TPS, MAP and time targets each have their own scale.
            // The duration uses the timed-output scale shared with SaidaTemporizada, and the
            // load-reduction flag comes from Configuracoes5.
            var paraquedas = ebc.AcionamentoParaquedas;
            paraquedas.AcionamentoApos = DoCampo(acionamentoApos, SomadorParaquedasAcionamentoApos, DivisorParaquedasAcionamentoApos);
            paraquedas.AcionarAcima = DoCampo(acionarAcima, SomadorVelocidade, DivisorVelocidade);
            paraquedas.AlvoTps = DoCampo(alvoTps, SomadorTps, DivisorTps);
            paraquedas.AlvoMap = DoCampo(alvoMap, 0, DivisorEscalaPressao);
            paraquedas.AlvoTempo = DoCampo(alvoTempo, SomadorTempo100Ms, DivisorTempo100Ms);
            paraquedas.Duracao = DoCampo(duracao, SomadorTemposSaidaTemporizada, DivisorTemposSaidaTemporizada);
            paraquedas.AcionarComReducaoDaCarga = ConvertToBool(configuracoes5, PosicaoBitParaquedasAcionarComReducaoDaCarga);

            // The search mode and the datalogger flag are bits of the EBC configuration word. The
            // disarm time, minimum TPS and initial pressure are copied raw, while the two-step
            // pressure and the pressure increase use the EBC pressure divisor.
            var booster = ebc.ConfiguracaoBooster;
            booster.Configuracao = (TipoConfiguracaoBooster)configuracao;
            booster.BuscaPressao = ConvertToEnum<TipoBuscaPressao>(ebcConfiguracoes, PosicaoBitEbcTipoBuscaoPressao);
            booster.IniciarDataLogger = ConvertToBool(ebcConfiguracoes, PosicaoBitEbcIniciarDatalogger);
            booster.TempoDesarme = tempoDesarme;
            booster.TpsMinimo = tpsMinimo;
            booster.PressaoInicial = pressaoInicial;
            booster.PressaoTwoStep = DoCampo(pressaoTwoStep, 0, DivisorEbcPressao);
            booster.AumentaPressao = DoCampo(aumentaPressao, 0, DivisorEbcPressao);
            // NumEstagiosEbc stages are appended to the existing list rather than replacing it, so
            // calling this twice on the same sfi leaves duplicate stages. Every stage array must
            // hold at least that many entries.
            for (int i = 0; i < NumEstagiosEbc; i++)
            {
                // Stage pressures use the EBC pressure divisor and the time uses the booster time
                // scale. EstagioEgs is stored counting from zero and kept counting from one, so a
                // raw 0 becomes gear 1.
                booster.Estagios.Add(new EstagioBoosterEbc
                {
                    PressaoInicial = DoCampo(pressaoInicialEstagios[i], 0, DivisorEbcPressao),
                    PressaoFinal = DoCampo(pressaoFinalEstagios[i], 0, DivisorEbcPressao),
                    Tempo = DoCampo(tempoEstagios[i], SomadorTempoBooster, DivisorTempoBooster),
                    Rpm = rpmEstagios[i],
                    Velocidade = velocidadeEstagios[i],
                    EstagioEgs = estagioEgs[i] + 1
                });
            }

            // The brake output flag is read only at or above VersaoControlePressaoFreio. The
            // activation time uses the 10 ms scale. The frequency conversion gets the brake's
            // current frequency as its second argument.
            var freio = ebc.ControleFreio;
            freio.AtivarSaida = versao >= VersaoControlePressaoFreio
                && ConvertToBool(ebcConfiguracoes, PosicaoBitControleFreioAtivarSaida);
            freio.AtivarFreio = DoCampo(ativarFreio, SomadorTempo10Ms, DivisorTempo10Ms);
            freio.AlvoBurnout = DoCampo(alvoBurnout, 0, DivisorAlvoCtrlPressaoFreio);
            freio.AlvoTwoStep = DoCampo(alvoTwoStep, 0, DivisorAlvoCtrlPressaoFreio);
            freio.Frequencia = ConvertFrequenciaBase1000(frequenciaFreio, freio.Frequencia);
            freio.Intensidade = intensidadeFreio;

            // ConvertToModoAtivacaoTracao derives the traction activation mode from the whole EBC
            // configuration word, and the control type is a bit field of that word. The additional
            // pressure and the pressure drop use the EBC pressure divisor; the rest are copied
            // raw.
            var tracao = ebc.ControlePressaoTracao;
            tracao.ModoAtivacao = ConvertToModoAtivacaoTracao(ebcConfiguracoes);
            tracao.TipoControle = ConvertToEnum<TipoControlePressao>(ebcConfiguracoes, PosicaoBitEbcControlePressaoTracaoTipoControle);
            tracao.DiferencaMaxima = diferencaMaxima;
            tracao.DiferencaMinima = diferencaMinima;
            tracao.PressaoAdicional = DoCampo(pressaoAdicional, 0, DivisorEbcPressao);
            tracao.QuedaPressao = DoCampo(quedaPressao, 0, DivisorEbcPressao);
            tracao.VelocidadeMinima = velocidadeMinima;
            tracao.AtrasoPonto = atrasoPonto;
            tracao.CorrecaoInjecao = correcaoInjecao;

            // The burnout pressure is signed and scaled with a zero adder and
            // DivisorPressaoEbcBurnOut.
            ebc.FuncaoBurnOut.PressaoBurnOut = DoCampo(pressaoBurnOut, 0, DivisorPressaoEbcBurnOut);

            // All four actuator pulse limits share the actuator calibration time scale.
            var calibracao = ebc.CalibracaoAtuadores;
            calibracao.PulsoInjecaoMaximo = DoCampo(pulsoInjecaoMaximo, SomadorTempoCalibracaoAtuadores, DivisorTempoCalibracaoAtuadores);
            calibracao.PulsoInjecaoMinimo = DoCampo(pulsoInjecaoMinimo, SomadorTempoCalibracaoAtuadores, DivisorTempoCalibracaoAtuadores);
            calibracao.PulsoAlivioMaximo = DoCampo(pulsoAlivioMaximo, SomadorTempoCalibracaoAtuadores, DivisorTempoCalibracaoAtuadores);
            calibracao.PulsoAlivioMinimo = DoCampo(pulsoAlivioMinimo, SomadorTempoCalibracaoAtuadores, DivisorTempoCalibracaoAtuadores);
        }

        /// <summary>A pressão de burnout é gravada em décimos (SerializeSFI passa o divisor 10).</summary>
        private const int DivisorPressaoEbcBurnOut = 10;

        /// <summary>
        /// Nitrous PWM: the minimum fuel pressure, the minimum temperature (then converted with
        /// DeCelsius) and the delay are scaled. The flags come from Configuracoes3, Configuracoes4
        /// and Configuracoes5. The delay mode is read from Configuracoes6 only from
        /// VersaoModoDelayNitroPwm on; older versions get the enum's default value.
        /// </summary>
        public static NitroPwmConfig ConvertToNitroPwmConfig(byte pressaoMinima, byte temperaturaMinima,
            byte porcentagemTwoStep, byte configuracoes4, byte delayNitro, byte configuracoes3, byte frequencia,
            byte[] porcentagemNitroMarchas, byte configuracoes5, uint configuracoes6, SemVersion versao)
        {
            var nitro = new NitroPwmConfig
            {
                MinPressaoComb = DoCampo(pressaoMinima, SomadorNitroPressaoMinima, DivisorNitroPressaoMinima),
                MinTempMotor = DeCelsius(DoCampo(temperaturaMinima, SomadorNitroTemperaturaMinima, DivisorNitroTemperaturaMinima)),
                PorcentagemTwoStep = porcentagemTwoStep,
                CargaMapa = ConvertToEnum<TipoCarga>(configuracoes4, PosicaoBitNitroPwmCargaMapa),
                DelayNitro = DoCampo(delayNitro, SomadorDelayNitro, DivisorDelayNitro),
                AtivacaoNitro = ConvertToBool(configuracoes3, PosicaoBitAtivacaoNitro),
                Frequencia = ConvertFrequenciaBase1000(frequencia, ComandoVariavelPwmConfig.DefaultFrequencia),
                EnablePorcentagemNitroMarchas = ConvertToBool(configuracoes5, PosicaoBitEnablePorcentagemNitroMarchas),
                ModoDelayNitro = versao >= VersaoModoDelayNitroPwm
                    ? ConvertToEnum<ModoDelayNitro>(configuracoes6, PosicaoBitModoDelayNitroPwm)
                    : default(ModoDelayNitro)
            };
            // Each per-gear percentage is appended, in order, as a ByteField to the list the new
            // model holds.
            foreach (var porcentagem in porcentagemNitroMarchas)
            {
                nitro.PorcentagemNitroMarchas.Add(new ByteField { Value = porcentagem });
            }
            return nitro;
        }

        /// <summary>
        /// CAN settings: the connected-panel byte is cast to TipoPainelCan, and the gauge-sending
        /// flag is a bit of Configuracoes.
        /// </summary>
        public static ConfiguracoesCan ConvertToConfiguracoesCan(byte painelConectado, byte configuracoes)
        {
            return new ConfiguracoesCan
            {
                TipoPainelCan = (TipoPainelCan)painelConectado,
                EnviarMedidores = ConvertToBool(configuracoes, PosicaoBitEnviarMedidores)
            };
        }

        /// <summary>
        /// One shift-light stage per entry of rotacoes, in order; an empty array leaves no stages.
        /// </summary>
        public static ShiftLightControl ConvertToShiftLightControl(byte shiftModo, byte shiftExtra, ushort[] rotacoes)
        {
            var shiftLight = new ShiftLightControl
            {
                ShiftModo = (ShiftModoOptions)shiftModo,
                ShiftExtra = shiftExtra
            };
            foreach (var rotacao in rotacoes)
            {
                shiftLight.Estagios.Add(new ShiftLightEstagio { Rotacao = rotacao });
            }
            return shiftLight;
        }

        /// <summary>
        /// The single MAP trigger value is scaled on its own scale.
        /// </summary>
        public static AcionamentoMAP ConvertToAcionamentoMAP(byte valorMap)
        {
            return new AcionamentoMAP { ValorMAP = DoCampo(valorMap, SomadorAcionamentoMAP, DivisorAcionamentoMAP) };
        }

        /// <summary>Depois de <see cref="VersaoSaidaTemporizadaAcionamentoInvertido"/> o atraso vale pelo campo V3.</summary>
        public static SaidaTemporizada ConvertSaidaTemporizada(byte option, byte delay, ushort delayV3, byte duracao,
            ushort alvoTps, short alvoMap, byte alvoTempo, byte configuracoes5, uint configuracoes6, SemVersion versao)
        {
            // Delay comes from the 16-bit V3 field only for versions strictly above
            // VersaoSaidaTemporizadaAcionamentoInvertido. The inverted flag is read from that
            // version itself on. So at exactly that version the byte delay is still used alongside
            // the flag. Duration keeps the byte scale in every version.
            return new SaidaTemporizada
            {
                SaidaTemporizadaOption = (SaidaTemporizadaOptions)option,
                Delay = versao > VersaoSaidaTemporizadaAcionamentoInvertido
                    ? DoCampo(delayV3, SomadorTemposSaidaTemporizada, DivisorTemposSaidaTemporizadaV3)
                    : DoCampo(delay, SomadorTemposSaidaTemporizada, DivisorTemposSaidaTemporizada),
                Duracao = DoCampo(duracao, SomadorTemposSaidaTemporizada, DivisorTemposSaidaTemporizada),
                AlvoTps = DoCampo(alvoTps, SomadorTps, DivisorTps),
                AlvoMap = DoCampo(alvoMap, 0, DivisorEscalaPressao),
                AlvoTempo = DoCampo(alvoTempo, SomadorTempo100Ms, DivisorTempo100Ms),
                AcionarComReducaoDaCarga = ConvertToBool(configuracoes5, PosicaoBitSaidaTemporizadaAcionarComReducaoDaCarga),
                AcionamentoInvertido = versao >= VersaoSaidaTemporizadaAcionamentoInvertido
                    && ConvertToBool(configuracoes6, PosicaoBitSaidaTemporizadaAcionamentoInvertido)
            };
        }

        /// <summary>
        /// The minimum TPS shares the anti-lag TPS scale; the rpm is copied raw.
        /// </summary>
        public static AtuadorFordV8 ConvertToAtuadorFordV8(byte tpsMinimo, ushort rotacaoAtuacao)
        {
            return new AtuadorFordV8
            {
                TpsMinimo = DoCampo(tpsMinimo, SomadorAntiLagTps, DivisorAntiLagTps),
                RotacaoAtuacao = rotacaoAtuacao
            };
        }

        /// <summary>
        /// Alignment control: both intensities share one scale and the maximum time uses the 100 ms
        /// scale. The four trans-brake and alignment flags for the 2-step and 3-step are bits of
        /// Configuracoes6.
        /// </summary>
        public static ControleAlinhamento ConvertToControleAlinhamento(ushort freq, ushort intensidade,
            byte tempoMaxAcionamento, byte tentativasAdicional, ushort intensidadeAdicional, uint configuracoes6)
        {
            return new ControleAlinhamento
            {
                Freq = freq,
                Intensidade = DoCampo(intensidade, SomadorControleAlinhamentoIntensidade, DivisorControleAlinhamentoIntensidade),
                TempoMaxAcionamento = DoCampo(tempoMaxAcionamento, SomadorTempo100Ms, DivisorTempo100Ms),
                TentativasAdicional = tentativasAdicional,
                IntensidadeAdicional = DoCampo(intensidadeAdicional, SomadorControleAlinhamentoIntensidade, DivisorControleAlinhamentoIntensidade),
                AtivarTransBrake2Step = ConvertToBool(configuracoes6, PosicaoBitAtivarTransBrake2Step),
                AtivarTransBrake3Step = ConvertToBool(configuracoes6, PosicaoBitAtivarTransBrake3Step),
                AtivarCtrlAlinhamento2Step = ConvertToBool(configuracoes6, PosicaoBitAtivarControleAlinhamento2Step),
                AtivarCtrlAlinhamento3Step = ConvertToBool(configuracoes6, PosicaoBitAtivarControleAlinhamento3Step)
            };
        }

        /// <summary>
        /// Throttle blip: the added TPS uses the throttle scale and all three times use the 10 ms
        /// scale.
        /// </summary>
        public static PuntaTaco ConvertToPuntaTaco(ushort tpsAdic, byte duracao, ushort rpmMinimo, byte delayTrocaMarcha,
            byte duracaoTrocaMarcha)
        {
            return new PuntaTaco
            {
                TpsAdic = DoCampo(tpsAdic, SomadorTps, DivisorTps),
                Duracao = DoCampo(duracao, SomadorTempo10Ms, DivisorTempo10Ms),
                RpmMinimo = rpmMinimo,
                DelayTrocaMarcha = DoCampo(delayTrocaMarcha, SomadorTempo10Ms, DivisorTempo10Ms),
                DuracaoTrocaMarcha = DoCampo(duracaoTrocaMarcha, SomadorTempo10Ms, DivisorTempo10Ms)
            };
        }

        /// <summary>Mapa de alvos de pressão (linhas por rotação, colunas por pressão), todas as pressões em centésimos.</summary>
        public static ControleContraPressao ConvertToControleContraPressao(ushort[,] alvos, ushort[] rotacoes,
            ushort[] pressoes, ushort maximoCorrecao, byte tempoCorrecao)
        {
            // Rows are the rpm values and columns are the pressures on the EBC pressure scale.
            // Cell (i, j) reads alvos[i, j], so alvos needs at least rotacoes.Length rows and
            // pressoes.Length columns.
            var linhas = rotacoes.Select(n => new RPM(n)).ToList();
            var colunas = pressoes.Select(n => new MAP(DoCampo(n, 0, DivisorEbcPressao))).ToList();
            return new ControleContraPressao
            {
                Mapa = ConvertToMapa<MAP, MAP, RPM>(linhas, colunas, (i, j) => new MAP(DoCampo(alvos[i, j], 0, DivisorEbcPressao))),
                MaximoCorrecao = DoCampo(maximoCorrecao, 0, DivisorEbcPressao),
                TempoCorrecao = DoCampo(tempoCorrecao, SomadorTempo10Ms, DivisorTempo10Ms)
            };
        }

        /// <summary>
        /// The start-assist temperatures go straight to DeCelsius with no DoCampo step, unlike the
        /// other temperatures here. Both times use the 100 ms scale.
        /// </summary>
        public static AuxiliarPartida ConvertToAuxiliarPartida(byte temperaturaFrio, byte temperaturaQuente, byte tempoFrio,
            byte tempoQuente)
        {
            return new AuxiliarPartida
            {
                TemperaturaFrio = DeCelsius(temperaturaFrio),
                TemperaturaQuente = DeCelsius(temperaturaQuente),
                TempoFrio = DoCampo(tempoFrio, SomadorTempo100Ms, DivisorTempo100Ms),
                TempoQuente = DoCampo(tempoQuente, SomadorTempo100Ms, DivisorTempo100Ms)
            };
        }

        /// <summary>
        /// A saída <paramref name="index"/> (pino <paramref name="pino"/>, fio <paramref name="indexInColorGroup"/> da cor
        /// <paramref name="color"/>), com as funções que o módulo e a versão oferecem nesse fio; outra função fica sem função.
        /// </summary>
        public static FuncaoSaida ConvertToFuncaoSaida(AlmetoDevice modulo, SemVersion versao, int index, int pino,
            byte funcao, OutputColorOption color, int indexInColorGroup)
        {
            // The offered functions are those that exist for this module and version, narrowed to
            // the ones allowed on this wire colour and position within the colour group.
            var options = FuncaoSaidaOptionExistenceConditionAttribute.GetOptions(modulo, versao)
                .Where(n => FuncaoSaidaOptionWireOptionAttribute.IsOption(n, color, indexInColorGroup))
                .ToArray();
            return new FuncaoSaida(pino, (FuncaoSaidaOption)funcao, options)
            {
                Color = color,
                IndexInColorGroup = indexInColorGroup,
                Index = index
            };
        }

        /// <summary>
        /// A entrada <paramref name="index"/> (fio a partir de 1). A calibração tem sinal e o tipo do sensor de pressão
        /// vem no seu próprio campo a partir de <see cref="VersaoPressaoExternosAvancados"/>; antes, o tipo sai da pressão
        /// máxima (10, 14 ou 17). O bit index - 1 de <paramref name="pullUp"/> diz se o sensor é compartilhado e o de
        /// <paramref name="borda"/> se o botão dispara na subida.
        /// </summary>
        public static FuncaoEntrada ConvertToFuncaoEntrada(AlmetoDevice modulo, SemVersion versao, int index, byte funcao,
            byte calibracao, byte pressaoMaxima, ushort pullUp, byte configuracoes, string nome, byte tipoSensorPressao,
            short tensao1, short tensao2, short pressao1, short pressao2, ushort filtro, ushort borda, byte tensaoDisparo)
        {
            // The offered functions are those the module and version provide, narrowed to the ones
            // the wire attribute allows for this input index.
            var options = FuncaoEntradaOptionExistenceConditionAttribute.GetOptions(modulo, versao)
                .Where(n => FuncaoEntradaOptionWireOptionAttribute.IsOption(n, index))
                .ToArray();
            // One version check drives both the calibration range and the source of the pressure
            // sensor type.
            var calibracaoComSinal = versao >= VersaoPressaoExternosAvancados;
            // With signed calibration the range is -128 to 127; otherwise it is 0 to 255.
            var entrada = new FuncaoEntrada((FuncaoEntradaOption)funcao, 0, options)
            {
                Index = index,
                MinCalibracao = calibracaoComSinal ? sbyte.MinValue : byte.MinValue,
                MaxCalibracao = calibracaoComSinal ? sbyte.MaxValue : byte.MaxValue
            };
            // The raw byte is reinterpreted to match the range, so with signed calibration a raw
            // 200 becomes -56, and without it stays 200.
            entrada.Calibracao = calibracaoComSinal ? (sbyte)calibracao : calibracao;
            entrada.PressaoMaxima = pressaoMaxima;
            // From that version on, the sensor type is its own byte cast to PressaoOption. Before
            // it, ConvertToPressaoOption derives the type from the maximum pressure.
            entrada.PressaoMaximaOption = calibracaoComSinal ? (PressaoOption)tipoSensorPressao : ConvertToPressaoOption(pressaoMaxima);
            // Sharing applies only to functions listed in EntradasCompartilhadas. The flag is bit
            // index - 1 of pullUp, so input 1 reads bit 0 and input 3 reads bit 2.
            entrada.Compartilhado = EntradasCompartilhadas.Contains(entrada.Choice) && ConvertToBool(pullUp, index - 1);
            // Only the engine and air temperature functions can be marked connected, each by its
            // own bit of Configuracoes; every other function gets false.
            entrada.Conectado = (entrada.Choice == FuncaoEntradaOption.TempMotor && ConvertToBool(configuracoes, PosicaoBitSensorTemperaturaMotor))
                || (entrada.Choice == FuncaoEntradaOption.TempAr && ConvertToBool(configuracoes, PosicaoBitSensorTemperaturaAr));
            // A null name becomes empty; matches of NomesReplaceRegex are removed, and the
            // surrounding whitespace is then trimmed.
            entrada.Nome = NomesReplaceRegex.Replace(nome ?? string.Empty, "").Trim();
            entrada.ConvPressaoTensao1 = DoCampo(tensao1, SomadorTensao, DivisorTensaoShort);
            entrada.ConvPressaoTensao2 = DoCampo(tensao2, SomadorTensao, DivisorTensaoShort);
            entrada.ConvPressaoPressao1 = DoCampo(pressao1, 0, DivisorConvPressao);
            entrada.ConvPressaoPressao2 = DoCampo(pressao2, 0, DivisorConvPressao);
            entrada.Filtro = filtro;
            // Like the sharing flag, the button edge reads bit index - 1, here of borda: set gives
            // the rising edge, clear the falling edge. The threshold uses the plain voltage
            // divisor, while the conversion voltages above use the short one.
            entrada.DisparoBotao = ConvertToBool(borda, index - 1) ? BordaBotao.Subida : BordaBotao.Descida;
            entrada.LimiarBotao = DoCampo(tensaoDisparo, SomadorTensao, DivisorTensao);
            return entrada;
        }

        /// <summary>
        /// Only the exact values 10, 14 and 17 map to a named option; any other value, zero
        /// included, gives PressaoOption.Outros.
        /// </summary>
        private static PressaoOption ConvertToPressaoOption(byte pressaoMaxima)
        {
            switch (pressaoMaxima)
            {
                case 10:
                    return PressaoOption.Spi10;
                case 14:
                    return PressaoOption.Spi14;
                case 17:
                    return PressaoOption.Spi17;
                default:
                    return PressaoOption.Outros;
            }
        }
    }
}
