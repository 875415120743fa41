/*
 * Reads one binary .SFI tune from a TrackAddressBinaryReader and rebuilds it as the SFI object
 * used by the .MS8 side. There are two phases. First, a long run of sequential reads fills plain
 * locals in the exact byte order of the file. Then a conversion phase turns those raw bytes and
 * ushorts into model objects, through the class's Convert and Coerce helpers. The conversions are
 * applied on top of a template tune, so any property not set here keeps the template's value.
 * Progress goes out as percentages through NotifyProgress, and the caller-supplied factory wraps
 * each percentage into the caller's own progress type.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.File;
using InjecaoCompleta.Settings;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using StreamExtensions;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// Protocolo de tradução de .SFI para .MS8
    /// </summary>
    internal partial class SfiToS8000Protocol
    {
        #region Methods

        /// <summary>
        /// Reads the whole tune and returns a populated SFI; it never returns null. The versao
        /// string only decides how the shift-light fields are read. A null versao means the file
        /// carries no version, and the first shift ushort is then inspected to guess its layout.
        /// progressFactory turns each percentage (5, 10, … 100) into a T, which is then reported
        /// through progress. Because read errors are swallowed, a truncated stream still yields a
        /// full object. In that object, the fields past the failure point hold their defaults.
        /// </summary>
        public static SFI DeserializeSFI<T>(TrackAddressBinaryReader reader, string versao, IProgress<T> progress, Func<int, T> progressFactory)
        {
            // Every local gets a zero-filled array of its final size, or a default scalar, before
            // the try block. If a read throws partway, the conversion phase after the catch still
            // gets arrays of the expected dimensions instead of nulls. Each successful
            // ReadUshorts/ReadBytes call replaces the preallocated array with the one the reader
            // returns.
            var fileName = string.Empty;
            var rpmEscalaMapaIgnicao = new ushort[NumLinhasMapas];
            var tpsEscalaMapaIgnicao = new ushort[NumColunasTps];
            var mapEscalaMapaIgnicao = new ushort[NumColunasMap];
            var temperaturaEscalaMapaIgnicao = new ushort[NumColunasTemperatura];
            var tpsPontoIgnicao = new ushort[NumLinhasMapas, NumColunasTps];
            var mapPontoIgnicao = new ushort[NumLinhasMapas, NumColunasMap];
            var tpsCorrecao = new ushort[NumColunasTps];
            var mapCorrecao = new ushort[NumColunasMap];
            var temperaturaMotorCorrecao = new ushort[NumColunasTemperatura];
            var temperaturaArCorrecao = new ushort[NumColunasTemperatura];
            var marchaLentaCorrecao = new ushort[NumColunasLenta];
            var pontoInjecaoTps1 = new ushort[NumLinhasMapas, NumColunasTps];
            var pontoInjecaoTps2 = new ushort[NumLinhasMapas, NumColunasTps];
            var pwmInjecaoTps1 = new ushort[NumLinhasMapas, NumColunasTps];
            var pwmInjecaoTps2 = new ushort[NumLinhasMapas, NumColunasTps];
            var pontoInjecaoMap1 = new ushort[NumLinhasMapas, NumColunasMap];
            var pontoInjecaoMap2 = new ushort[NumLinhasMapas, NumColunasMap];
            var pwmInjecaoMap1 = new ushort[NumLinhasMapas, NumColunasMap];
            var pwmInjecaoMap2 = new ushort[NumLinhasMapas, NumColunasMap];
            var temperaturaMotorInjecao = new byte[NumColunasTemperatura];
            var temperaturaArInjecao = new byte[NumColunasTemperatura];
            var rpmInjecao = new byte[NumLinhasMapas];
            var grausInjecao = new ushort[NumLinhasMapas];
            ushort maxCorrecaoInjecao = 0;
            var despertarInjecao = new ushort[NumLinhasMapas, NumColunasSonda];
            var tensaoCorrecaoInjecao = new byte[NumColunasBateria];
            var tpsCorrecaoInjecao = new byte[NumColunasTps];
            var mapCorrecaoInjecao = new byte[NumColunasMap];
            var temperaturaPartida = new ushort[NumColunasTemperatura];
            var temperaturaPartidaIgnicao = new ushort[NumColunasTemperatura];
            byte comandoQuente = 0;
            byte ventoinhaLigar = 0;
            byte ventoinhaDesligar = 0;
            byte ventoinhaEnriquecimento = 0;
            byte enriquecimentoMarchaLentaPartida = 0;
            byte enriquecimentoMarchaLentaTemperatura = 0;
            ushort enriquecimentoMarchaLentaRpm = 0;
            byte enriquecimentoMarchaLentaTeste = 0;
            byte enriquecimentoMarchaLenta = 0;
            byte injecaoRapidaPulsoMaximo = 0;
            byte injecaoRapidaPulsoTotal = 0;
            ushort injecaoRapidaRpmMaximo = 0;
            byte injecaoRapidaMotorFrio = 0;
            byte injecaoTipoMotor = 0;
            byte injecaoModo = 0;
            byte pressaoMaximoTurbo = 0;
            byte numeroCilindros = 0;
            var filaIgnicao = new byte[12];
            var filaInjecao = new byte[NumLinhasInjecao, NumColunasInjecao];
            var mapInjecaoSelecao = new byte[NumColunasSelecaoMapaInjecao];
            byte injecaoDeadTime = 0;
            ushort desaceleracaoRpm = 0;
            byte desaceleracaoAtraso = 0;
            byte marchaLentaPonto = 0;
            byte dwellInicial = 0;
            byte dwellFinal = 0;
            byte sinalIgnicao = 0;
            byte configuracoes = 0;
            ushort janelaIgnicao = 0;
            ushort maximaRotacao = 0;
            ushort shiftRpm = 0;
            byte shiftModo = 0;
            byte motorPassoTipo = 0;
            byte motorPassoAbertura = 0;
            byte motorPassoFechamento = 0;
            byte motorPassoVelocidade = 0;
            byte motorPassoCalibrando = 0;
            byte sentidoBorboleta = 0;
            ushort pedal1OffsetBaixo = 0;
            ushort pedal1OffsetAlto = 0;
            ushort pedal2OffsetBaixo = 0;
            ushort pedal2OffsetAlto = 0;
            ushort tps1OffsetBaixo = 0;
            ushort tps1OffsetAlto = 0;
            ushort tps2OffsetBaixo = 0;
            ushort tps2OffsetAlto = 0;
            ushort beRotacaoMaxima = 0;
            byte beTempoMaximaRotacao = 0;
            byte beEnriquecimento = 0;
            ushort leRpmIdeal = 0;
            ushort lePosicaoFrio = 0;
            ushort lePosicaoQuente = 0;
            ushort lePosicaoQuenteRpm = 0;
            ushort lePosicaoPartidaFrio = 0;
            ushort lePosicaoPartidaQuente = 0;
            ushort lePosicaoTempo = 0;
            byte leTempoAbertura = 0;
            byte leTempoFechamento = 0;
            ushort leAberturaMaxima = 0;
            ushort leFechamentoMaximo = 0;
            var posicaoPedal = new ushort[11];
            var posicaoLenta = new ushort[NumColunasMapaLentaBe];
            ushort posicaoLentaCorrecao = 0;
            byte limiteAbertura = 0;
            byte proporcional = 0;
            ushort offsetDistribuidor = 0;
            byte limitadorRotacao = 0;
            ushort limitadorRotacaoRpm = 0;
            ushort corteArrancadaRpmInicial = 0;
            ushort corteArrancadaPonto = 0;
            ushort corteArrancadaRpmCorrecao = 0;
            byte corteArrancadaEnriquecimento = 0;
            var corteArrancadaRpmEstagio = new ushort[NumEstagiosCorteArrancadaRpm];
            var corteArrancadaTempoEstagio = new byte[NumEstagiosCorteArrancadaRpm];
            ushort ajusteRapidoInjecaoTotal = 0;
            var ajusteRapidoInjecaoCilindro = new ushort[NumColunasAjusteRapidoInjecao, NumLinhasMapas];
            ushort ajusteRapidoIgnicaoTotal = 0;
            var ajusteRapidoIgnicaoCilindro = new ushort[NumColunasAjusteRapidoIgnicao, NumLinhasMapas];
            byte configuracoes2 = 0;
            byte lag2Pressao = 0;
            ushort lag2Rotacao = 0;
            byte lag2Tempo = 0;
            ushort lag2Ponto = 0;
            byte lag2Injecao = 0;
            byte alinhamentoRoda = 0;
            ushort alinhamentoDente = 0;
            byte faseComando = 0;
            ushort checkControlRotacao = 0;
            byte checkControlPressao = 0;
            byte checkControlTemperatura = 0;
            byte checkControlBicoAberto = 0;
            byte ventoinha2Ligar = 0;
            byte ventoinha2Desligar = 0;
            ushort rpmAquecimento = 0;
            ushort nitroPonto = 0;
            byte nitroInjecao = 0;
            byte boosterModo = 0;
            byte boosterPressao1 = 0;
            byte boosterTempo1 = 0;
            ushort boosterRpm1 = 0;
            byte boosterPressao2 = 0;
            byte boosterTempo2 = 0;
            ushort boosterRpm2 = 0;
            byte boosterPressao3 = 0;
            byte boosterTempo3 = 0;
            ushort boosterRpm3 = 0;
            ushort comandoVariavelRpm = 0;
            byte comandoVariavelTps = 0;
            byte configuracoes3 = 0;
            byte checkControlOleo = 0;
            byte tempoAposPartida = 0;
            byte enriquecimentoAposPartida = 0;
            byte dentesFonica = 0;
            byte falhaFonica = 0;
            var controleTracaoPonto = new ushort[NumEstagiosControleTracaoPonto];
            var controleTracaoTempo = new byte[NumEstagiosControleTracaoPonto];
            ushort dataloggerRpm = 0;
            byte velocidadeControlePonto = 0;
            byte atrasoControlePonto = 0;
            byte velocidadeMinimaPonto = 0;
            ushort corteAquecimentoPonto = 0;
            ushort corteAquecimentoRpmCorrecao = 0;
            byte corteAquecimentoEnriquecimento = 0;
            byte configuracoes4 = 0;
            var funcoesSaida = new byte[NumSaidas];
            var funcoesEntrada = new byte[SfiNumEntradas];
            var calibracaoEntrada = new byte[SfiNumEntradas];
            ushort rotacaoSemiSequencial = 0;
            ushort tracaoPontoRpm = 0;
            byte tracaoPontoModo = 0;
            byte corteArrancadaTps = 0;
            byte corteAquecimentoTps = 0;
            ushort configuracoesBe = 0;
            // A few fields start with non-zero defaults instead of 0: comandoVariavelFrequencia
            // 10, pulsosRodaLivre 30, diametroRodaLivre 600, tpsInjecaoPartida 80, tpsMotorPasso
            // 80 and diametroRodaTracao 600. These are the values the converters receive whenever
            // the stream ends before the field's offset.
            byte comandoVariavelFrequencia = 10;
            byte primeiroPulsoPartida = 0;
            byte marchaLentaEnriquecimentoArCondicionado = 0;
            byte tpsDesativaArCondicionado = 0;
            byte pulsosRodaLivre = 30;
            ushort diametroRodaLivre = 600;
            var relacoesMarcha = new ushort[RelacoesMarchasLength];
            var velocidadesMarcha = new ushort[VelocidadesMarchasLength];
            byte tpsInjecaoPartida = 80;
            byte tpsMotorPasso = 80;
            byte selecaoMapaSuplementar = 0;
            var injetorSuplementar = new byte[NumInjetoresSumplementares];
            var corteIgnicaoRpm = new ushort[NumEstagiosCorteIgnicao];
            var corteIgnicaoPonto = new ushort[NumEstagiosCorteIgnicao];
            var corteIgnicaoPorcentagem = new byte[NumEstagiosCorteIgnicao];
            var defasagemIgnicao = new ushort[NumLinhasDefasagemIgnicao, NumColunasDefasagemIgnicao];
            var defasagemScaleRpm = new ushort[NumLinhasDefasagemIgnicao];
            var defasagemScaleTps = new ushort[NumColunasDefasagemIgnicao];
            var defasagemScaleMap = new ushort[NumColunasDefasagemIgnicao];
            byte nitroTemperaturaMinima = 0;
            byte nitroPressaoMinima = 0;
            byte nitroPorcentagemTwoStep = 0;
            var correcaoNitroInjecao = new byte[NumLinhasCorrecaoNitroInjecao, NumColunasCorrecaoNitroInjecao];
            var correcaoNitroRpmScale = new ushort[NumLinhasCorrecaoNitroInjecao];
            var correcaoNitroCargaScale = new ushort[NumColunasCorrecaoNitroInjecao];
            byte delayNitro = 0;
            ushort diametroRodaTracao = 600;
            byte sensibilidadeSensorRotacao = 0;
            ushort rotacaoModoSeguranca = 0;
            ushort rotacaoMinimaOleo = 0;
            byte pressaoMinimaCombustivel = 0;
            byte acaoAlarmePressaoCombustivel = 0;
            byte acaoAlarmeMapInterno = 0;
            byte acaoAlarmeTempMotor = 0;
            byte acaoAlarmeBicoAberto = 0;
            byte acaoAlarmePressaoOleo = 0;
            byte acaoAlarmeFaltaFase = 0;
            byte acaoAlarmeRotacao = 0;
            byte tracaoTempoTroca = 0;
            ushort limitacaoRotacaoBurnout = 0;
            byte painelConectado = 0;
            var pressaoMaxima = new byte[SfiNumEntradas];
            var shiftRpmCan = new ushort[NumEstagiosShift];
            ushort threeStepRpm = 0;
            ushort threeStepPonto = 0;
            byte threeStepCorrecaoInjecao = 0;
            ushort threeStepPressaoAlvo = 0;
            byte posTwoStepCorrecaoInjecao = 0;
            byte posTwoStepTempo = 0;
            var tabelasSensoresTemperatura = new ushort[NumTabelasSensoresTemperatura, NumLinhasTabelaSensorTemperatura, NumColunasTabelaSensorTemperatura];
            ushort pullUp = 0;
            // Starts as an empty array so that defaultSFI.Extra is never null, even when the read
            // stops before the final ReadToEnd.
            byte[] extra = new byte[0];
            bool converterShift = false;

            // Every read below consumes bytes in strict file order, with no seeking. Inserting,
            // removing or reordering a single read, SkipBytes or discarded read shifts every later
            // field. The FieldPath arguments only label the reads for the reader; they do not
            // position the stream.
            try
            {
                // The tune name is a fixed-size block. Newlines are turned into spaces so the name
                // stays on one line when it is assigned to defaultSFI.Nome.
                fileName = reader.ReadString(NomeAjusteSize, NomeFieldPath).Replace('\n', ' ');

                // These four axis scales are read once and later shared as row and column headers.
                // They serve the ignition maps and also the injection, correction and probe maps
                // built after the catch.
                rpmEscalaMapaIgnicao = reader.ReadUshorts(NumLinhasMapas, EscalaRotacaoFieldPath);
                tpsEscalaMapaIgnicao = reader.ReadUshorts(NumColunasTps, EscalaTpsFieldPath);
                mapEscalaMapaIgnicao = reader.ReadUshorts(NumColunasMap, EscalaMapFieldPath);
                temperaturaEscalaMapaIgnicao = reader.ReadUshorts(NumColunasTemperatura, EscalaTemperaturaFieldPath);

                // Two-dimensional reads take the row count first, then the column count. Here that
                // means NumLinhasMapas rows of rpm by NumColunasTps or NumColunasMap load columns,
                // matching the [row, column] layout of the preallocated arrays.
                tpsPontoIgnicao = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, PontoTpsFieldPath);
                mapPontoIgnicao = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, PontoMapFieldPath);

                tpsCorrecao = reader.ReadUshorts(NumColunasTps, PontoCorrecaoTpsFieldPath);
                mapCorrecao = reader.ReadUshorts(NumColunasMap, PontoCorrecaoMapFieldPath);
                temperaturaMotorCorrecao = reader.ReadUshorts(NumColunasTemperatura, PontoTemperaturaMotorFieldPath);
                temperaturaArCorrecao = reader.ReadUshorts(NumColunasTemperatura, PontoTemperaturaArFieldPath);

                marchaLentaCorrecao = reader.ReadUshorts(NumColunasLenta, PontoLentaFieldPath);

                pontoInjecaoTps1 = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, InjecaoTps1FieldPath);
                pontoInjecaoTps2 = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, InjecaoTps2FieldPath);
                // The third and fourth TPS injection tables are stored in the pwm locals. After
                // the catch they go through ConvertToMapaInjecaoPwm, not ConvertToMapaInjecao, and
                // fill slots 2 and 3 of MapaInjecaoTPSCollection.
                pwmInjecaoTps1 = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, InjecaoTps3FieldPath);
                pwmInjecaoTps2 = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, InjecaoTps4FieldPath);
                // Progress during the read phase climbs in steps of 5, up to 45. The steps are
                // spaced across the field list, not by byte count, so they only roughly track how
                // far the reader has got.
                NotifyProgress(progress, progressFactory, 5);
                pontoInjecaoMap1 = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, InjecaoMap1FieldPath);
                pontoInjecaoMap2 = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, InjecaoMap2FieldPath);
                pwmInjecaoMap1 = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, InjecaoMap3FieldPath);
                pwmInjecaoMap2 = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, InjecaoMap4FieldPath);
                temperaturaMotorInjecao = reader.ReadBytes(NumColunasTemperatura, InjecaoTemperaturaMotorFieldPath);
                temperaturaArInjecao = reader.ReadBytes(NumColunasTemperatura, InjecaoTemperaturaArFieldPath);

                rpmInjecao = reader.ReadBytes(NumLinhasMapas, InjecaoRpmFieldPath);
                grausInjecao = reader.ReadUshorts(NumLinhasMapas, AnguloInjecaoRpmFieldPath);

                // The single maximum-correction ushort comes before the probe matrix. Later it is
                // wrapped in one CorrecaoMaximaSonda that is assigned to both the TPS and the MAP
                // probe maps.
                maxCorrecaoInjecao = reader.ReadUInt16(InjecaoSondaMaxFieldPath);
                despertarInjecao = reader.ReadUshorts(NumLinhasMapas, NumColunasSonda, InjecaoSondaFieldPath);

                tensaoCorrecaoInjecao = reader.ReadBytes(NumColunasBateria, InjecaoBateriaFieldPath);
                tpsCorrecaoInjecao = reader.ReadBytes(NumColunasTps, InjecaoCorrecaoTpsFieldPath);
                mapCorrecaoInjecao = reader.ReadBytes(NumColunasMap, InjecaoCorrecaoMapFieldPath);

                // Advances one byte that maps to no field, keeping the following temperature
                // tables at their expected offsets. Every other SkipBytes(1) below works the same
                // way and must stay in place.
                reader.SkipBytes(1);

                temperaturaPartida = reader.ReadUshorts(NumColunasTemperatura, InjecaoPartidaTemperaturaFieldPath);
                temperaturaPartidaIgnicao = reader.ReadUshorts(NumColunasTemperatura, IgnicaoPartidaTemperaturaFieldPath);

                comandoQuente = reader.ReadByte(TemperaturaQuenteFieldPath);
                NotifyProgress(progress, progressFactory, 10);
                ventoinhaLigar = reader.ReadByte(VentiladorLigarFieldPath);
                ventoinhaDesligar = reader.ReadByte(VentiladorDesligarFieldPath);
                ventoinhaEnriquecimento = reader.ReadByte(VentoinhaEnriquecimentoFieldPath);
                enriquecimentoMarchaLentaPartida = reader.ReadByte(MarchaLentaPartidaFieldPath);
                enriquecimentoMarchaLentaTemperatura = reader.ReadByte(MarchaLentaTemperaturaFieldPath);
                enriquecimentoMarchaLentaRpm = reader.ReadUInt16(MarchaLentaRpmFieldPath);
                enriquecimentoMarchaLentaTeste = reader.ReadByte(MarchaLentaTesteFieldPath);
                enriquecimentoMarchaLenta = reader.ReadByte(MarchaLentaEnriquecimentoFieldPath);
                injecaoRapidaPulsoMaximo = reader.ReadByte(InjecaoRapidaPulsoMaximoFieldPath);
                injecaoRapidaPulsoTotal = reader.ReadByte(InjecaoRapidaPulsoTotalFieldPath);
                injecaoRapidaRpmMaximo = reader.ReadUInt16(InjecaoRapidaRpmMaximoFieldPath);
                injecaoRapidaMotorFrio = reader.ReadByte(InjecaoRapidaMotorFrioFieldPath);
                injecaoTipoMotor = reader.ReadByte(InjecaoTipoMotorFieldPath);
                injecaoModo = reader.ReadByte(InjecaoModoInjecaoFieldPath);
                pressaoMaximoTurbo = reader.ReadByte(PressaoMaximoTurboFieldPath);
                numeroCilindros = reader.ReadByte(NumeroCilindrosFieldPath);
                NotifyProgress(progress, progressFactory, 15);
                // Reads the 12-byte ignition order and the NumLinhasInjecao by NumColunasInjecao
                // injection order grid. Both go unchanged to ConvertToConfiguracoesIgnicao and
                // ConvertToConfiguracoesInjecao.
                filaIgnicao = reader.ReadBytes(12, SequenciaIgnicaoFieldPath);
                filaInjecao = reader.ReadBytes(NumLinhasInjecao, NumColunasInjecao, SequenciaInjecaoFieldPath);
                mapInjecaoSelecao = reader.ReadBytes(NumColunasSelecaoMapaInjecao, SelecaoMapaInjecaoFieldPath);

                injecaoDeadTime = reader.ReadByte(DeadtimeInjetoresFieldPath);

                desaceleracaoRpm = reader.ReadUInt16(CorteDesaceleracaoRpmFieldPath);
                desaceleracaoAtraso = reader.ReadByte(CorteDesaceleracaoAtrasoFieldPath);

                marchaLentaPonto = reader.ReadByte(MarchaLentaPontoFieldPath);
                
                dwellInicial = reader.ReadByte(DwellIgnicaoInicialFieldPath);
                dwellFinal = reader.ReadByte(DwellIgnicaoFinalFieldPath);
                sinalIgnicao = reader.ReadByte(SinalIgnicaoFieldPath);
                // configuracoes is one of four bit-packed settings bytes (configuracoes through
                // configuracoes4). Each is passed whole to several converters, which pick out
                // their own bits, so one byte feeds injection, ignition, probe and other sections.
                configuracoes = reader.ReadByte(ConfiguracoesFieldPath);
                janelaIgnicao = reader.ReadUInt16(GrauJanelaFieldPath);
                maximaRotacao = reader.ReadUInt16(MaximaRotacaoFieldPath);

                if (versao == null)
                {
                    // With no version, one ushort is read and classified by value. A value above
                    // 1500 that is a multiple of 10 is kept as an rpm in shiftRpmCan[0], and
                    // nothing more is read later. For example, 6000 passes both tests and is kept.
                    // 1200 fails the first test, and 6005 fails the second, so both are split into
                    // bytes instead.
                    shiftRpmCan[0] = reader.ReadUshorts(1, RotacoesShiftFieldPath)[0];
                    if (shiftRpmCan[0] > 1500 && shiftRpmCan[0] % 10 == 0)
                    {
                        shiftRpm = 0;
                        converterShift = false;
                    }
                    else
                    {
                        byte[] shiftBytes = BitConverter.GetBytes(shiftRpmCan[0]);
                        shiftRpm = shiftBytes[0];
                        shiftModo = shiftBytes[1];
                        converterShift = true;
                    }
                }
                else if (VersionCompare("3.88", versao) >= 0)
                {
                    shiftRpm = reader.ReadByte(ShiftModoFieldPath);
                    shiftModo = reader.ReadByte(ShiftExtraFieldPath);
                    converterShift = true;
                }
                else
                {
                    // For all remaining versions, a single shift rpm ushort goes into
                    // shiftRpmCan[0], shiftRpm stays 0, and the later multi-stage read is skipped.
                    shiftRpm = 0;
                    shiftRpmCan[0] = reader.ReadUshorts(1, RotacoesShiftFieldPath)[0];

                    converterShift = false;
                }

                motorPassoTipo = reader.ReadByte(MotorPassoModoFuncionamentoFieldPath);
                motorPassoAbertura = reader.ReadByte(MotorPassoAberturaMaximaFieldPath);
                NotifyProgress(progress, progressFactory, 20);
                motorPassoFechamento = reader.ReadByte(MotorPassoFechamentoMaximoFieldPath);
                motorPassoVelocidade = reader.ReadByte(MotorPassoVelocidadeMaximaFieldPath);
                motorPassoCalibrando = reader.ReadByte(CalibrandoBorboletaFieldPath);
                sentidoBorboleta = reader.ReadByte(SentidoAceleracaoFieldPath);
                pedal1OffsetBaixo = reader.ReadUInt16(Pedal1OffsetBaixoFieldPath);
                pedal1OffsetAlto = reader.ReadUInt16(Pedal1OffsetAltoFieldPath);
                pedal2OffsetBaixo = reader.ReadUInt16(Pedal2OffsetBaixoFieldPath);
                pedal2OffsetAlto = reader.ReadUInt16(Pedal2OffsetAltoFieldPath);
                tps1OffsetBaixo = reader.ReadUInt16(Tps1OffsetBaixoFieldPath);
                tps1OffsetAlto = reader.ReadUInt16(Tps1OffsetAltoFieldPath);
                tps2OffsetBaixo = reader.ReadUInt16(Tps2OffsetBaixoFieldPath);
                tps2OffsetAlto = reader.ReadUInt16(Tps2OffsetAltoFieldPath);

                beRotacaoMaxima = reader.ReadUInt16(RotacaoMaximaBeFieldPath);
                beTempoMaximaRotacao = reader.ReadByte(TempoMaximaRotacaoBeFieldPath);
                beEnriquecimento = reader.ReadByte(ModoFuncionamentoBeFieldPath);
                leRpmIdeal = reader.ReadUInt16(LentaFrioRpmBeFieldPath);
                NotifyProgress(progress, progressFactory, 25);
                lePosicaoFrio = reader.ReadUInt16(LentaPosicaoMinimaFrioBeFieldPath);
                lePosicaoQuente = reader.ReadUInt16(LentaPosicaoMinimaQuenteBeFieldPath);
                lePosicaoQuenteRpm = reader.ReadUInt16(LentaQuenteRpmBeFieldPath);
                lePosicaoPartidaFrio = reader.ReadUInt16(LentaPosicaoPartidaFrioBeFieldPath);
                lePosicaoPartidaQuente = reader.ReadUInt16(LentaPosicaoPartidaQuenteBeFieldPath);
                lePosicaoTempo = reader.ReadUInt16(LentaCorrecaoAcBeFieldPath);
                leTempoAbertura = reader.ReadByte(LentaTempoAberturaBeFieldPath);
                leTempoFechamento = reader.ReadByte(LentaTempoFechamentoBeFieldPath);
                leAberturaMaxima = reader.ReadUInt16(LentaAberturaMaximaBeFieldPath);
                leFechamentoMaximo = reader.ReadUInt16(LentaFechamentoMaximoBeFieldPath);
                // The pedal-to-throttle curve is a fixed 11 ushorts. The idle position map uses
                // NumColunasMapaLentaBe entries; both feed the electronic throttle converters near
                // the end.
                posicaoPedal = reader.ReadUshorts(11, RelacaoPedalTpsBeFieldPath);
                posicaoLenta = reader.ReadUshorts(NumColunasMapaLentaBe, MapaLentaFieldPath);
                posicaoLentaCorrecao = reader.ReadUInt16(MapaLentaCorrecaoFrioFieldPath);
                limiteAbertura = reader.ReadByte(LimiteAberturaFieldPath);
                proporcional = reader.ReadByte(ProporcionalFieldPath);
                // The Integral, Derivativo and FrequenciaAtuacao reads only advance the stream;
                // their values are thrown away. Removing any of them would misalign every field
                // after it.
                reader.ReadByte(IntegralFieldPath);
                NotifyProgress(progress, progressFactory, 30);
                reader.ReadByte(DerivativoFieldPath);
                reader.ReadByte(FrequenciaAtuacaoFieldPath);

                reader.SkipBytes(1);

                offsetDistribuidor = reader.ReadUInt16(OffsetDistribuidorFieldPath);
                limitadorRotacao = reader.ReadByte(LimitadorRotacaoFieldPath);

                reader.SkipBytes(1);

                limitadorRotacaoRpm = reader.ReadUInt16(LimitadorRotacaoRpmFieldPath);
                corteArrancadaRpmInicial = reader.ReadUInt16(CorteArrancadaRpmInicialFieldPath);
                corteArrancadaPonto = reader.ReadUInt16(CorteArrancadaPontoFieldPath);
                corteArrancadaRpmCorrecao = reader.ReadUInt16(CorteArrancadaRpmCorrecaoFieldPath);
                corteArrancadaEnriquecimento = reader.ReadByte(CorteArrancadaEnriquecimentoFieldPath);

                reader.SkipBytes(1);

                // The staged launch-cut arrays share NumEstagiosCorteArrancadaRpm as their length:
                // ushort rpms first, then byte durations. They are later passed together, so stage
                // n of one matches stage n of the other.
                corteArrancadaRpmEstagio = reader.ReadUshorts(NumEstagiosCorteArrancadaRpm, CorteArrancadaRpmEstagioFieldPath);
                corteArrancadaTempoEstagio = reader.ReadBytes(NumEstagiosCorteArrancadaRpm, CorteArrancadaTempoEstagioFieldPath);

                reader.SkipBytes(1);

                ajusteRapidoInjecaoCilindro = reader.ReadUshorts(NumColunasAjusteRapidoInjecao, NumLinhasMapas, AjusteRapidoInjecaoFieldPath);
                ajusteRapidoInjecaoTotal = reader.ReadUInt16(AjusteRapidoInjecaoTotalFieldPath);
                ajusteRapidoIgnicaoCilindro = reader.ReadUshorts(NumColunasAjusteRapidoIgnicao, NumLinhasMapas, AjusteRapidoIgnicaoFieldPath);
                ajusteRapidoIgnicaoTotal = reader.ReadUInt16(AjusteRapidoIgnicaoTotalFieldPath);
                configuracoes2 = reader.ReadByte(Configuracoes2FieldPath);
                NotifyProgress(progress, progressFactory, 35);
                lag2Pressao = reader.ReadByte(Lag2PressaoFieldPath);
                lag2Rotacao = reader.ReadUInt16(Lag2RotacaoFieldPath);
                lag2Tempo = reader.ReadByte(Lag2TempoFieldPath);

                reader.SkipBytes(1);

                lag2Ponto = reader.ReadUInt16(Lag2PontoFieldPath);
                lag2Injecao = reader.ReadByte(Lag2InjecaoFieldPath);
                alinhamentoRoda = reader.ReadByte(AlinhamentoRodaFieldPath);
                alinhamentoDente = reader.ReadUInt16(AlinhamentoDenteFieldPath);
                faseComando = reader.ReadByte(FaseComandoFieldPath);

                reader.SkipBytes(1);

                checkControlRotacao = reader.ReadUInt16(CheckControlRotacaoFieldPath);
                checkControlPressao = reader.ReadByte(CheckControlPressaoFieldPath);
                checkControlTemperatura = reader.ReadByte(CheckControlTemperaturaFieldPath);
                checkControlBicoAberto = reader.ReadByte(CheckControlBicoAbertoFieldPath);
                ventoinha2Ligar = reader.ReadByte(Ventilador2LigarFieldPath);
                ventoinha2Desligar = reader.ReadByte(Ventilador2DesligarFieldPath);

                reader.SkipBytes(1);

                rpmAquecimento = reader.ReadUInt16(RpmAquecimentoFieldPath);
                nitroPonto = reader.ReadUInt16(NitroPontoFieldPath);
                NotifyProgress(progress, progressFactory, 40);
                nitroInjecao = reader.ReadByte(NitroInjecaoFieldPath);
                boosterModo = reader.ReadByte(BoosterModoFieldPath);
                boosterPressao1 = reader.ReadByte(BoosterPressao1FieldPath);
                boosterTempo1 = reader.ReadByte(BoosterTempo1FieldPath);
                boosterRpm1 = reader.ReadUInt16(BoosterRpm1FieldPath);
                boosterPressao2 = reader.ReadByte(BoosterPressao2FieldPath);
                boosterTempo2 = reader.ReadByte(BoosterTempo2FieldPath);
                boosterRpm2 = reader.ReadUInt16(BoosterRpm2FieldPath);
                boosterPressao3 = reader.ReadByte(BoosterPressao3FieldPath);
                boosterTempo3 = reader.ReadByte(BoosterTempo3FieldPath);
                boosterRpm3 = reader.ReadUInt16(BoosterRpm3FieldPath);
                comandoVariavelRpm = reader.ReadUInt16(ComandoVariavelRpmFieldPath);
                comandoVariavelTps = reader.ReadByte(ComandoVariavelTpsFieldPath);
                configuracoes3 = reader.ReadByte(Configuracoes3FieldPath);

                // TempoCorte and TempoIntervalo are consumed and ignored, like the PID bytes
                // above. They must still be read to keep checkControlOleo and the fields after it
                // aligned.
                reader.ReadByte(TempoCorteFieldPath);
                reader.ReadByte(TempoIntervaloFieldPath);
                NotifyProgress(progress, progressFactory, 45);
                checkControlOleo = reader.ReadByte(CheckControlOleoFieldPath);
                tempoAposPartida = reader.ReadByte(TempoAposPartidaFieldPath);
                enriquecimentoAposPartida = reader.ReadByte(EnriquecimentoAposPartidaFieldPath);
                dentesFonica = reader.ReadByte(DentesFonicaFieldPath);
                falhaFonica = reader.ReadByte(FalhaFonicaFieldPath);

                reader.SkipBytes(1);
                // The traction-control timing stages use NumEstagiosControleTracaoPonto for both
                // the ushort timing array and the byte duration array. They pair stage by stage in
                // ConvertToControleTracaoPonto.
                controleTracaoPonto = reader.ReadUshorts(NumEstagiosControleTracaoPonto, ControleTracaoPontoFieldPath);
                controleTracaoTempo = reader.ReadBytes(NumEstagiosControleTracaoPonto, ControleTracaoTempoFieldPath);

                reader.SkipBytes(1);
                dataloggerRpm = reader.ReadUInt16(DataloggerRpmFieldPath);
                
                velocidadeControlePonto = reader.ReadByte(VelocidadeControlePontoFieldPath);
                atrasoControlePonto = reader.ReadByte(AtrasoControlePontoFieldPath);
                velocidadeMinimaPonto = reader.ReadByte(VelocidadeMinimaPontoFieldPath);

                reader.SkipBytes(1);
                corteAquecimentoPonto = reader.ReadUInt16(CorteAquecimentoPontoFieldPath);
                corteAquecimentoRpmCorrecao = reader.ReadUInt16(CorteAquecimentoRpmCorrecaoFieldPath);
                corteAquecimentoEnriquecimento = reader.ReadByte(CorteAquecimentoEnriquecimentoFieldPath);
                configuracoes4 = reader.ReadByte(Configuracoes4FieldPath);
                // The output function bytes are read as NumSaidas entries. The output mapping
                // further down reads funcoesSaida up to index 18, so NumSaidas must be at least
                // 19. The input function and calibration bytes each take SfiNumEntradas entries.
                funcoesSaida = reader.ReadBytes(NumSaidas, FuncoesSaidaFieldPath);
                funcoesEntrada = reader.ReadBytes(SfiNumEntradas, FuncoesEntradaFieldPath);
                calibracaoEntrada = reader.ReadBytes(SfiNumEntradas, CalibracaoEntradaFieldPath);

                reader.SkipBytes(1);

                rotacaoSemiSequencial = reader.ReadUInt16(RotacaoSemiSequencialFieldPath);
                tracaoPontoRpm = reader.ReadUInt16(TracaoPontoRpmFieldPath);
                tracaoPontoModo = reader.ReadByte(TracaoPontoModoFieldPath);

                corteArrancadaTps = reader.ReadByte(CorteArrancadaTpsFieldPath);
                corteAquecimentoTps = reader.ReadByte(CorteAquecimentoTpsFieldPath);

                reader.SkipBytes(1);

                configuracoesBe = reader.ReadUInt16(ConfiguracoesBeFieldPath);
                comandoVariavelFrequencia = reader.ReadByte(ComandoVariavelFrequenciaFieldPath);
                primeiroPulsoPartida = reader.ReadByte(PrimeiroPulsoPartidaFieldPath);
                marchaLentaEnriquecimentoArCondicionado = reader.ReadByte(MarchaLentaEnriquecimentoArCondicionadoFieldPath);
                tpsDesativaArCondicionado = reader.ReadByte(TpsDesativaArCondicionadoFieldPath);
                pulsosRodaLivre = reader.ReadByte(PulsosRodaLivreFieldPath);

                reader.SkipBytes(1);

                diametroRodaLivre = reader.ReadUInt16(DiametroRodaLivreFieldPath);
                // RelacoesMarchasLength and VelocidadesMarchasLength are separate lengths. The
                // gear loop near the end reads relacoesMarcha one position ahead of
                // velocidadesMarcha, because index 0 of the ratios is taken as the final drive
                // ratio.
                relacoesMarcha = reader.ReadUshorts(RelacoesMarchasLength, RelacoesMarchasFieldPath);
                velocidadesMarcha = reader.ReadUshorts(VelocidadesMarchasLength, VelocidadesMarchasFieldPath);
                tpsInjecaoPartida = reader.ReadByte(TpsInjecaoPartidaFieldPath);
                tpsMotorPasso = reader.ReadByte(TpsMotorPassoFieldPath);
                selecaoMapaSuplementar = reader.ReadByte(SelecaoMapaSuplementarFieldPath);
                injetorSuplementar = reader.ReadBytes(NumInjetoresSumplementares, InjetorSuplementarFieldPath);

                reader.SkipBytes(1);
                // Each ignition-cut array holds NumEstagiosCorteIgnicao entries. Entries 0, 1 and
                // 2 are later routed to launch control, the rev limiter and warm-up cut
                // respectively, so the count must be at least 3.
                corteIgnicaoRpm = reader.ReadUshorts(NumEstagiosCorteIgnicao, CorteIgnicaoRpmFieldPath);
                corteIgnicaoPonto = reader.ReadUshorts(NumEstagiosCorteIgnicao, CorteIgnicaoPontoFieldPath);
                corteIgnicaoPorcentagem = reader.ReadBytes(NumEstagiosCorteIgnicao, CorteIgnicaoPorcentagemFieldPath);

                reader.SkipBytes(1);
                // One NumLinhasDefasagemIgnicao by NumColunasDefasagemIgnicao offset matrix is
                // followed by three axes: an rpm axis, and TPS and MAP axes of equal length. The
                // same matrix later builds both the TPS and the MAP offset maps.
                defasagemIgnicao = reader.ReadUshorts(NumLinhasDefasagemIgnicao, NumColunasDefasagemIgnicao, DefasagemIgnicaoFieldPath);
                defasagemScaleRpm = reader.ReadUshorts(NumLinhasDefasagemIgnicao, EscalaRpmDefasagemFieldPath);
                defasagemScaleTps = reader.ReadUshorts(NumColunasDefasagemIgnicao, EscalaTpsDefasagemFieldPath);
                defasagemScaleMap = reader.ReadUshorts(NumColunasDefasagemIgnicao, EscalaMapDefasagemFieldPath);
                nitroTemperaturaMinima = reader.ReadByte(NitroTemperaturaMinimaFieldPath);
                nitroPressaoMinima = reader.ReadByte(NitroPressaoMinimaFieldPath);
                nitroPorcentagemTwoStep = reader.ReadByte(PorcentagemNitroTwoStepFieldPath);
                // The nitro injection correction grid is a byte matrix with its own rpm and load
                // axes, read after it and after one skipped byte. It does not reuse the main map
                // scales.
                correcaoNitroInjecao = reader.ReadBytes(NumLinhasCorrecaoNitroInjecao, NumColunasCorrecaoNitroInjecao, CorrecaoNitroInjecaoFieldPath);

                reader.SkipBytes(1);
                correcaoNitroRpmScale = reader.ReadUshorts(NumLinhasCorrecaoNitroInjecao, EscalaCorrecaoNitroRpmFieldPath);
                correcaoNitroCargaScale = reader.ReadUshorts(NumColunasCorrecaoNitroInjecao, EscalaCorrecaoNitroCargaFieldPath);
                delayNitro = reader.ReadByte(DelayNitroFieldPath);

                reader.SkipBytes(1);
                diametroRodaTracao = reader.ReadUInt16(DiametroRodaTracaoFieldPath);

                sensibilidadeSensorRotacao = reader.ReadByte(SensibilidadeSensorRotacaoFieldPath);

                reader.SkipBytes(1);
                rotacaoModoSeguranca = reader.ReadUInt16(RotacaoModoSegurancaFieldPath);
                rotacaoMinimaOleo = reader.ReadUInt16(RotacaoMinimaOleoFieldPath);
                pressaoMinimaCombustivel = reader.ReadByte(PressaoMinimaCombustivelFieldPath);
                acaoAlarmePressaoCombustivel = reader.ReadByte(AcaoAlarmePressaoCombustivelFieldPath);
                acaoAlarmeMapInterno = reader.ReadByte(AcaoAlarmeMapInternoFieldPath);
                acaoAlarmeTempMotor = reader.ReadByte(AcaoAlarmeTempMotorFieldPath);
                acaoAlarmeBicoAberto = reader.ReadByte(AcaoAlarmeBicoAbertoFieldPath);
                acaoAlarmePressaoOleo = reader.ReadByte(AcaoAlarmePressaoOleoFieldPath);
                acaoAlarmeFaltaFase = reader.ReadByte(AcaoAlarmeFaltaFaseFieldPath);
                acaoAlarmeRotacao = reader.ReadByte(AcaoAlarmeRotacaoFieldPath);
                tracaoTempoTroca = reader.ReadByte(TracaoTempoTrocaFieldPath);

                reader.SkipBytes(1);
                limitacaoRotacaoBurnout = reader.ReadUInt16(LimitacaoRotacaoBurnoutFieldPath);
                painelConectado = reader.ReadByte(PainelConectadoFieldPath);

                // One maximum-pressure byte per SFI input is read here. Each is later divided by
                // 10 to pick a pressure sensor option for that input.
                pressaoMaxima = reader.ReadBytes(SfiNumEntradas, PressaoMaximaEntradasFieldPath);

                // This is true only after the no-version branch split its ushort, or in the branch
                // where VersionCompare returned zero or more. In those cases the full set of shift
                // stage rpms sits here in the stream; otherwise this block is not present and is
                // not read.
                if (converterShift)
                {
                    shiftRpmCan = reader.ReadUshorts(NumEstagiosShift, RotacoesShiftFieldPath);
                }

                threeStepRpm = reader.ReadUInt16(ThreeStepRpmFieldPath);
                threeStepPonto = reader.ReadUInt16(ThreeStepPontoFieldPath);
                threeStepCorrecaoInjecao = reader.ReadByte(ThreeStepCorrecaoInjecaoFieldPath);

                reader.SkipBytes(1);
                threeStepPressaoAlvo = reader.ReadUInt16(ThreeStepPressaoAlvoFieldPath);

                posTwoStepCorrecaoInjecao = reader.ReadByte(PosTwoStepCorrecaoInjecaoFieldPath);
                posTwoStepTempo = reader.ReadByte(PosTwoStepTempoFieldPath);

                // The sensor tables form a three-dimensional array [table, row, column]. Row 0
                // holds voltages and row 1 holds temperatures, one column per table point, as the
                // loop near the end reads them.
                tabelasSensoresTemperatura = reader.ReadUshorts(NumTabelasSensoresTemperatura, NumLinhasTabelaSensorTemperatura, NumColunasTabelaSensorTemperatura, TabelasSensoresTemperaturaFieldPath);
                // pullUp is one ushort shared by every input. It is passed unchanged to each
                // ConvertToFuncaoEntrada call.
                pullUp = reader.ReadUInt16(PullUpFieldPath);
                // Whatever bytes remain after the last known field are kept raw and attached to
                // defaultSFI.Extra, so nothing in the file is dropped.
                extra = reader.ReadToEnd();
            }
            catch (Exception)
            {
                //ignore
            }

            // Any exception from the reads above is swallowed. Control arrives here with every
            // field read before the failure and defaults for the rest, so progress jumps to 50
            // however far reading got. Everything below runs the same way in both cases.
            NotifyProgress(progress, progressFactory, 50);

            // Axis scales are converted once and reused. rpmsIgn is the row axis for the ignition,
            // injection, probe and per-cylinder trim maps, and also the rpm list passed to
            // ConvertToConfiguracoesInjecao.
            IList<RPM> rpmsIgn = ConvertLinhasRotacao(rpmEscalaMapaIgnicao);
            IList<TPS> tpssIgn = ConvertColunasTps(tpsEscalaMapaIgnicao);
            IList<MAP> maps = ConvertColunasMap(mapEscalaMapaIgnicao);
            IList<Temperatura> temperaturas = ConvertColunasTemperatura(temperaturaEscalaMapaIgnicao);
            // The battery axis is not taken from the file; ConvertColunasBateria is called with
            // null instead of a read array.
            IList<Bateria> baterias = ConvertColunasBateria(null);
            // The idle ignition axis is synthesised, not read: entry n is n*200 + 400 rpm. With n
            // = 0, 1, 2 this gives 400, 600 and 800, up to NumColunasLenta entries.
            IList<RPM> rpms = Enumerable.Range(0, NumColunasLenta).Select(n => new RPM((ushort) ((n*200) + 400))).ToList();

            // The result starts from a template: a def.ms8 base file loaded through the file
            // service if it exists, otherwise AjusteContentViewModel.CreateDefaultMap(). Only the
            // properties assigned below are replaced.
            var defaultDefFile = AjusteContentViewModel.GetBaseFile("def.ms8");
            var defaultSFI = System.IO.File.Exists(defaultDefFile) ? FileServiceFactory.Instance.FileService.Get(defaultDefFile) : AjusteContentViewModel.CreateDefaultMap();
            defaultSFI.Nome = fileName;

            // 2D ignition maps take rpm rows, a load column axis and a point matrix. The 1D
            // correction maps (TPS, MAP, engine and air temperature) use the two-argument overload
            // with just an axis and a vector.
            defaultSFI.MapaPontoTPS = ConvertToMapaIgnicao(rpmsIgn, tpssIgn, tpsPontoIgnicao);
            defaultSFI.MapaPontoMAP = ConvertToMapaIgnicao(rpmsIgn, maps, mapPontoIgnicao);

            defaultSFI.CorrecaoPontoTPS = ConvertToMapaIgnicao(tpssIgn, tpsCorrecao);
            defaultSFI.CorrecaoPontoMAP = ConvertToMapaIgnicao(maps, mapCorrecao);
            defaultSFI.MapaPontoTemperaturaMotor = ConvertToMapaIgnicao(temperaturas, temperaturaMotorCorrecao);
            defaultSFI.MapaPontoTemperaturaAr = ConvertToMapaIgnicao(temperaturas, temperaturaArCorrecao);

            NotifyProgress(progress, progressFactory, 55);

            // Slots 0 and 1 of each injection collection hold the two time maps; slots 2 and 3
            // hold the two PWM maps. The TPS and MAP collections follow the same slot order.
            defaultSFI.MapaInjecaoTPSCollection[0] = ConvertToMapaInjecao(rpmsIgn, tpssIgn, pontoInjecaoTps1);
            defaultSFI.MapaInjecaoTPSCollection[1] = ConvertToMapaInjecao(rpmsIgn, tpssIgn, pontoInjecaoTps2);
            defaultSFI.MapaInjecaoTPSCollection[2] = ConvertToMapaInjecaoPwm(rpmsIgn, tpssIgn, pwmInjecaoTps1);
            defaultSFI.MapaInjecaoTPSCollection[3] = ConvertToMapaInjecaoPwm(rpmsIgn, tpssIgn, pwmInjecaoTps2);
            NotifyProgress(progress, progressFactory, 60);
            defaultSFI.MapaInjecaoMAPCollection[0] = ConvertToMapaInjecao(rpmsIgn, maps, pontoInjecaoMap1);
            defaultSFI.MapaInjecaoMAPCollection[1] = ConvertToMapaInjecao(rpmsIgn, maps, pontoInjecaoMap2);
            defaultSFI.MapaInjecaoMAPCollection[2] = ConvertToMapaInjecaoPwm(rpmsIgn, maps, pwmInjecaoMap1);
            defaultSFI.MapaInjecaoMAPCollection[3] = ConvertToMapaInjecaoPwm(rpmsIgn, maps, pwmInjecaoMap2);
            NotifyProgress(progress, progressFactory, 70);
            defaultSFI.MapaInjecaoTemperaturaMotor = ConvertToMapaCorrecao(temperaturas, temperaturaMotorInjecao);
            defaultSFI.MapaInjecaoTemperaturaAr = ConvertToMapaCorrecao(temperaturas, temperaturaArInjecao);

            NotifyProgress(progress, progressFactory, 75);

            defaultSFI.CorrecaoInjecaoRPM = ConvertToMapaCorrecao(rpmsIgn, rpmInjecao);
            defaultSFI.MapaAnguloInjecaoRPM = ConvertToMapaAnguloInjecao(rpmsIgn, grausInjecao);
            defaultSFI.CorrecaoInjecaoBateria = ConvertToMapaCorrecaoBateria(baterias, tensaoCorrecaoInjecao);
            defaultSFI.CorrecaoInjecaoTPS = ConvertToMapaCorrecao(tpssIgn, tpsCorrecaoInjecao);
            defaultSFI.CorrecaoInjecaoMAP = ConvertToMapaCorrecao(maps, mapCorrecaoInjecao);
            defaultSFI.MapaInjecaoPartidaTemperatura = ConvertToMapaInjecao(temperaturas, temperaturaPartida);
            defaultSFI.MapaPontoPartidaTemperatura = ConvertToMapaIgnicao(temperaturas, temperaturaPartidaIgnicao);
            defaultSFI.MapaPontoLenta = ConvertToMapaIgnicao(rpms, marchaLentaCorrecao);
            NotifyProgress(progress, progressFactory, 80);
            // The probe matrix is converted once and the result is used for both the TPS-based and
            // the MAP-based probe maps, so both start with the same targets.
            var sondaTesta = ConvertToSondaMatrix(despertarInjecao);
            defaultSFI.MapaSondaTPS = ConvertToMapaSonda(rpmsIgn, tpssIgn, sondaTesta);
            defaultSFI.MapaSondaMAP = ConvertToMapaSonda(rpmsIgn, maps, sondaTesta);

            // One maximum-correction object and one sensor object, derived from the configuracoes
            // and configuracoes2 bits, are assigned to both probe maps. The two maps report the
            // same limits.
            var correcaoMaxSonda = new CorrecaoMaximaSonda(maxCorrecaoInjecao);
            var sensorSonda = ConvertToSensorSonda(configuracoes, configuracoes2);
            defaultSFI.MapaSondaTPS.CorrecaoMaxima = correcaoMaxSonda;
            defaultSFI.MapaSondaTPS.SensorSonda = sensorSonda;
            defaultSFI.MapaSondaMAP.CorrecaoMaxima = correcaoMaxSonda;
            defaultSFI.MapaSondaMAP.SensorSonda = sensorSonda;
            NotifyProgress(progress, progressFactory, 85);
            // Fan temperatures are tagged with the unit currently chosen in the application
            // settings. That tag is applied after the raw byte has been coerced to a decimal.
            var temperatureUnit = InjecaoCompletaSettings.Default.TemperatureUnit;

            // Two fan stages are built, each from an on and an off temperature byte. The second
            // pair comes from the ventoinha2 fields read much later in the file. A fresh
            // Eletroventilador replaces the template's; stage 1 is added first, then stage 2, and
            // then the enrichment byte is set.
            var estagio1Eletroventilador = new EstagioEletroventilador(new Temperatura(CoerceTemperaturaEletroventiladorToDecimal(ventoinhaLigar)) {ValueUnit = temperatureUnit}, new Temperatura(CoerceTemperaturaEletroventiladorToDecimal(ventoinhaDesligar)) {ValueUnit = temperatureUnit});
            var estagio2Eletroventilador = new EstagioEletroventilador(new Temperatura(CoerceTemperaturaEletroventiladorToDecimal(ventoinha2Ligar)) {ValueUnit = temperatureUnit}, new Temperatura(CoerceTemperaturaEletroventiladorToDecimal(ventoinha2Desligar)) {ValueUnit = temperatureUnit});
            defaultSFI.Eletroventilador = new Eletroventilador();
            defaultSFI.Eletroventilador.Estagios.Add(estagio1Eletroventilador);
            defaultSFI.Eletroventilador.Estagios.Add(estagio2Eletroventilador);
            defaultSFI.Eletroventilador.Enriquecimento = ventoinhaEnriquecimento;
            // Each section converter takes the raw fields it needs, including whole settings bytes
            // such as configuracoes2. Several converters receive the same settings byte and decode
            // different bits from it.
            defaultSFI.ControleMarchaLenta = ConvertToMarchaLenta(motorPassoAbertura, motorPassoFechamento, motorPassoTipo, motorPassoVelocidade, enriquecimentoMarchaLentaPartida, enriquecimentoMarchaLentaTemperatura, enriquecimentoMarchaLentaRpm, enriquecimentoMarchaLentaTeste, enriquecimentoMarchaLenta, marchaLentaPonto, configuracoes2, tpsMotorPasso);
            defaultSFI.InjecaoRapida = ConvertToInjecaoRapida(comandoQuente, injecaoRapidaMotorFrio, injecaoRapidaPulsoMaximo, injecaoRapidaPulsoTotal, injecaoRapidaRpmMaximo);
            defaultSFI.ConfiguracoesInjecao = ConvertToConfiguracoesInjecao(maximaRotacao, pressaoMaximoTurbo, injecaoDeadTime, injecaoTipoMotor, configuracoes, injecaoModo, configuracoes2, configuracoes3, filaInjecao, mapInjecaoSelecao, configuracoes4, rotacaoSemiSequencial, rpmsIgn, selecaoMapaSuplementar, injetorSuplementar);
            defaultSFI.ConfiguracoesIgnicao = ConvertToConfiguracoesIgnicao(sinalIgnicao, dentesFonica, falhaFonica, alinhamentoRoda, alinhamentoDente, offsetDistribuidor, janelaIgnicao, numeroCilindros, dwellInicial, dwellFinal, configuracoes2, faseComando, configuracoes, configuracoes4, filaIgnicao, configuracoes3, sensibilidadeSensorRotacao);
            defaultSFI.CorteDesaceleracao = ConvertToCorteDesaceleracao(desaceleracaoRpm, desaceleracaoAtraso);
            defaultSFI.CheckControl = ConvertToCheckControl(checkControlRotacao, checkControlPressao, checkControlTemperatura, checkControlBicoAberto, checkControlOleo, rotacaoModoSeguranca, rotacaoMinimaOleo, pressaoMinimaCombustivel, acaoAlarmePressaoCombustivel, acaoAlarmeMapInterno, acaoAlarmeTempMotor, acaoAlarmeBicoAberto, acaoAlarmePressaoOleo, acaoAlarmeFaltaFase, acaoAlarmeRotacao);
            defaultSFI.LimitadorRotacao = ConvertToLimitadorRotacao(limitadorRotacao, limitadorRotacaoRpm, corteIgnicaoRpm[1], corteIgnicaoPonto[1], corteIgnicaoPorcentagem[1]);
            defaultSFI.CorteArrancada = ConvertToCorteArrancada(corteArrancadaRpmInicial, corteArrancadaPonto, corteArrancadaRpmCorrecao, corteArrancadaEnriquecimento, corteArrancadaRpmEstagio, corteArrancadaTempoEstagio, configuracoes2, dataloggerRpm, corteArrancadaTps, corteIgnicaoRpm[0], corteIgnicaoPonto[0], corteIgnicaoPorcentagem[0], threeStepRpm, threeStepPonto, threeStepCorrecaoInjecao, threeStepPressaoAlvo, posTwoStepCorrecaoInjecao, posTwoStepTempo);
            defaultSFI.AntiLag = ConvertToAntiLag(configuracoes2, lag2Pressao, lag2Rotacao, lag2Tempo, lag2Ponto, lag2Injecao);
            defaultSFI.Nitro = ConvertToNitro(nitroPonto, nitroInjecao);
            defaultSFI.Booster = ConvertToBooster(boosterModo, boosterPressao1, boosterTempo1, boosterRpm1, boosterPressao2, boosterTempo2, boosterRpm2, boosterPressao3, boosterTempo3, boosterRpm3);
            defaultSFI.ComandoVariavel = ConvertToComandoVariavel(comandoVariavelRpm, comandoVariavelTps, comandoVariavelFrequencia);
            defaultSFI.ControleTracaoPonto = ConvertToControleTracaoPonto(tracaoPontoModo, controleTracaoPonto, controleTracaoTempo, tracaoPontoRpm, tracaoTempoTroca);
            defaultSFI.CorteAquecimento = ConvertToCorteAquecimento(rpmAquecimento, corteAquecimentoPonto, corteAquecimentoRpmCorrecao, corteAquecimentoEnriquecimento, corteAquecimentoTps, limitacaoRotacaoBurnout, corteIgnicaoRpm[2], corteIgnicaoPonto[2], corteIgnicaoPorcentagem[2]);
            // The panel byte is cast straight to TipoPainelCan. The cast does not check whether
            // the value is a defined member.
            defaultSFI.ConfiguracoesCan = new ConfiguracoesCan { TipoPainelCan = (TipoPainelCan)painelConectado };
            defaultSFI.CorrecaoInjecaoAposPartida = ConvertToCorrecaoInjecaoAposPartida(tempoAposPartida, enriquecimentoAposPartida);

            // For each cylinder index i, ConvertToAjusteRapidoInjecaoCilindro receives the whole
            // cylinder-major array and picks row i. The loop counter is a byte, so the column
            // count must stay below 256.
            for (byte i = 0; i < NumColunasAjusteRapidoInjecao; i++)
            {
                defaultSFI.AjusteRapidoInjecaoCilindro[i] = ConvertToAjusteRapidoInjecaoCilindro(rpmsIgn, i, ajusteRapidoInjecaoCilindro);
            }
            defaultSFI.AjusteRapidoInjecaoTotal = new CorrecaoDecimal(CoerceAjusteRapido(ajusteRapidoInjecaoTotal));

            for (byte i = 0; i < NumColunasAjusteRapidoIgnicao; i++)
            {
                defaultSFI.AjusteRapidoIgnicaoCilindro[i] = ConvertToAjusteRapidoIgnicaoCilindro(rpmsIgn, i, ajusteRapidoIgnicaoCilindro);
            }
            defaultSFI.AjusteRapidoIgnicaoTotal = new PontoIgnicao(CoercePontoIgnicao(ajusteRapidoIgnicaoTotal));
            NotifyProgress(progress, progressFactory, 90);

            // Throttle calibration uses the motor-step calibrating flag, the direction byte and
            // the low/high offsets of both pedals and both TPS tracks. General throttle settings
            // and idle throttle settings are built next from the BE/LE fields and the shared
            // configuracoesBe word.
            defaultSFI.CalibracoesBorboleta = ConvertToCalibracoesBorboleta(motorPassoCalibrando, sentidoBorboleta, pedal1OffsetBaixo, pedal1OffsetAlto, pedal2OffsetBaixo, pedal2OffsetAlto, tps1OffsetBaixo, tps1OffsetAlto, tps2OffsetBaixo, tps2OffsetAlto);
            defaultSFI.BorboletaConfiguracoesGerais = ConvertToBorboletaConfiguracoesGerais(beEnriquecimento, beTempoMaximaRotacao, proporcional, beRotacaoMaxima, limiteAbertura, posicaoPedal, configuracoesBe);
            defaultSFI.BorboletaMarchaLenta = ConvertToBorboletaMarchaLenta(configuracoesBe, leTempoAbertura, leTempoFechamento, leAberturaMaxima, leFechamentoMaximo, lePosicaoTempo, leRpmIdeal, lePosicaoFrio, lePosicaoPartidaFrio, lePosicaoQuenteRpm, lePosicaoQuente, lePosicaoPartidaQuente, posicaoLenta, posicaoLentaCorrecao, marchaLentaEnriquecimentoArCondicionado, tpsDesativaArCondicionado);

            NotifyProgress(progress, progressFactory, 95);

            // SFI output bytes are spread across 24 FuncoesSaida slots in color groups. Each call
            // passes the slot, a fixed pin number, the function byte (or 0), a color, a position
            // within the group and an option set. Slots 0–6 read funcoesSaida[0..6] with positions
            // 1–7, leaving outIndex at 7.
            var outIndex = 0;
            var outEtbIndexes = new[] { 6, 34, 7, 35, 8, 36, 9 };
            for (var i = 1; i < 8; i++)
            {
                defaultSFI.FuncoesSaida[outIndex] = ConvertToFuncaoSaida(outIndex, outEtbIndexes[i - 1], funcoesSaida[outIndex], OutputColorOption.Gray, i, Saidas1To7Options);
                outIndex++;
            }

            defaultSFI.FuncoesSaida[outIndex] = ConvertToFuncaoSaida(outIndex, 37, funcoesSaida[outIndex], OutputColorOption.Gray, 8, Saida8Options);

            // Slots 8–10 always receive function 0, whatever the file says. Their position is
            // chtOutIndex + 1, evaluated before the increment, giving 9, 10 and 11.
            var chtOutIndex = 8;
            var chtOutIndexes = new[] { 10, 11, 39 };
            for (var i = 1; i < 4; i++)
            {
                defaultSFI.FuncoesSaida[chtOutIndex] = ConvertToFuncaoSaida(chtOutIndex, chtOutIndexes[i - 1], 0, OutputColorOption.Gray, chtOutIndex + 1, Saidas9To11Options);
                chtOutIndex++;
            }

            // Moves outIndex from 7 to 8. The post-increment in the next call then uses
            // funcoesSaida[8] for slot 11 and leaves outIndex at 9.
            outIndex++;
            defaultSFI.FuncoesSaida[chtOutIndex] = ConvertToFuncaoSaida(chtOutIndex, 38, funcoesSaida[outIndex++], OutputColorOption.Yellow, 5, Saida12Options);
            chtOutIndex++;

            // Slots 12–15 take funcoesSaida[9..12] with positions 1–4 in yellow. The two counters
            // advance together, ending at outIndex 13 and slot 16.
            var chtYellowOutIndex = chtOutIndex;
            var chtYellowOutIndexes = new[] { 40, 12, 41, 13 };
            for (var i = 1; i < 5; i++)
            {
                defaultSFI.FuncoesSaida[chtYellowOutIndex] = ConvertToFuncaoSaida(chtYellowOutIndex, chtYellowOutIndexes[i - 1], funcoesSaida[outIndex], OutputColorOption.Yellow, i, Saidas13To16Options);
                outIndex++;
                chtYellowOutIndex++;
            }

            // Slots 16–23 are blue with positions 1–8. The first six take funcoesSaida[13..18];
            // the last two get function 0, and outIndex still advances for them.
            var chtBlueOutIndexes = new[] { 1, 30, 2, 31, 3, 32, 4, 33 };
            for (var i = 1; i < 9; i++)
            {
                if (i < 7)
                {
                    defaultSFI.FuncoesSaida[chtYellowOutIndex] = ConvertToFuncaoSaida(chtYellowOutIndex, chtBlueOutIndexes[i - 1], funcoesSaida[outIndex], OutputColorOption.Blue, i, Saidas17To24Options);
                }
                else
                {
                    defaultSFI.FuncoesSaida[chtYellowOutIndex] = ConvertToFuncaoSaida(chtYellowOutIndex, chtBlueOutIndexes[i - 1], 0, OutputColorOption.Blue, i, Saidas17To24Options);
                }
                outIndex++;
                chtYellowOutIndex++;
            }

            // Three SFI input options (narrow-band probe and the air and engine temperature
            // inputs) are removed from the list passed for every input. An input stored with one
            // of those values is therefore converted without that option on offer.
            var funcaoEntradaOptionsAll = (SfiFuncaoEntradaOption[])Enum.GetValues(typeof(SfiFuncaoEntradaOption));
            var funcaoEntradaOptions = funcaoEntradaOptionsAll.Where(n => n != SfiFuncaoEntradaOption.SondaBandaEstreita && n != SfiFuncaoEntradaOption.TempAr && n != SfiFuncaoEntradaOption.TempMotor).ToArray();
            var funcoesEntradaOptions = EnumField<FuncaoEntradaOption>.AllOptions.ToArray();
            // The loop covers SfiProtocol.NumEntradas inputs. Only the first SfiNumEntradas have
            // data in the file; any further slots get default values.
            for (int i = 0; i < SfiProtocol.NumEntradas; i++)
            {
                if (i < SfiNumEntradas)
                {
                    // The stored pressure byte is divided by 10 with integer division, so 147
                    // gives index 14. The pressure option is Spi10, Spi14 or Spi17 only when the
                    // index equals that member's numeric value. Otherwise it is Outros, and the
                    // raw index is still passed along.
                    var pressao15Index = (byte)(pressaoMaxima[i] / 10);
                    var pressao = PressaoOption.Outros;
                    if (pressao15Index == (byte)PressaoOption.Spi10)
                        pressao = PressaoOption.Spi10;
                    else if (pressao15Index == (byte)PressaoOption.Spi14)
                        pressao = PressaoOption.Spi14;
                    else if (pressao15Index == (byte)PressaoOption.Spi17)
                        pressao = PressaoOption.Spi17;
                    defaultSFI.FuncoesEntrada[i] = ConvertToFuncaoEntrada(i + 1, funcoesEntrada[i], calibracaoEntrada[i], pressao15Index, pressao, pullUp, funcaoEntradaOptions, funcoesEntradaOptions);
                }
                else
                {
                    // Inputs past the SFI count get function 0, calibration 0, pressure index 0
                    // and Spi10, together with the shared pullUp and option lists.
                    defaultSFI.FuncoesEntrada[i] = ConvertToFuncaoEntrada(i + 1, 0, 0, 0, PressaoOption.Spi10, pullUp, funcaoEntradaOptions, funcoesEntradaOptions);
                }
            }

            // The single first-pulse byte is copied into both the normal and the hot cranking
            // first pulse. The TPS cranking threshold keeps its default of 80 if the read never
            // reached it.
            defaultSFI.PrimeiroPulsoPartida.Value = primeiroPulsoPartida;
            defaultSFI.PrimeiroPulsoPartidaQuente.Value = primeiroPulsoPartida;
            defaultSFI.TpsInjecaoPartida.Value = tpsInjecaoPartida;

            // The free wheel diameter, pulse count, final drive ratio from relacoesMarcha[0] and
            // driven wheel diameter come from separate fields. The defaults 600, 30 and 600 apply
            // when the file was too short.
            defaultSFI.ConfiguracoesSensorVelocidade = new ConfiguracoesSensorVelocidade
            {
                DiametroRodaLivre = CoerceComprimento(diametroRodaLivre),
                NumeroDentesRodaLivre = pulsosRodaLivre,
                RelacaoDiferencial = CoerceRelacao(relacoesMarcha[0]),
                DiametroRodaTracao = CoerceComprimento(diametroRodaTracao)
            };
            // Each gear pairs speed i with ratio i + 1, since ratio 0 is the final drive. Speed 0
            // thus goes with ratio 1. RelacoesMarchasLength must exceed VelocidadesMarchasLength
            // by at least one.
            for (int i = 0, j = 1; i < VelocidadesMarchasLength; i++, j++)
            {
                var destracao = new DestracaoMarcha
                                    {
                                        Destracao = CoerceVelocidadeDestracaoMarchaToDecimal(velocidadesMarcha[i]),
                                        Relacao = CoerceRelacao(relacoesMarcha[j])
                                    };
                defaultSFI.ConfiguracoesSensorVelocidade.DestracaoMarchas.Add(destracao);
            }

            // The offset matrix is converted to ignition points once, with its own rpm, TPS and
            // MAP axes. The MAP and TPS offset maps then share the same point data under different
            // column axes.
            var pontoMapeamentoDefasagem = ConvertToPontoIgnicao(defasagemIgnicao);
            var rpmEscalaMapeamentoDefasagem = ConvertLinhasRotacao(defasagemScaleRpm);
            var tpsEscalaMapeamentoDefasagem = ConvertColunasTps(defasagemScaleTps);
            var mapEscalaMapeamentoDefasagem = ConvertColunasMap(defasagemScaleMap);
            defaultSFI.MapaDefasagemMap = ConvertToMapaIgnicao(rpmEscalaMapeamentoDefasagem, mapEscalaMapeamentoDefasagem, pontoMapeamentoDefasagem);
            defaultSFI.MapaDefasagemTps= ConvertToMapaIgnicao(rpmEscalaMapeamentoDefasagem, tpsEscalaMapeamentoDefasagem, pontoMapeamentoDefasagem);

            defaultSFI.NitroPwmConfig = ConvertToNitroPwmConfig(nitroPressaoMinima, nitroTemperaturaMinima, nitroPorcentagemTwoStep, configuracoes4, delayNitro, configuracoes3);
            // The shift-light section combines the values set by whichever version branch ran:
            // shiftRpm, shiftModo and the shiftRpmCan stages. In the no-conversion cases only
            // shiftRpmCan[0] was filled from the file.
            defaultSFI.ShiftLightControl = ConvertToShiftLightControl(shiftRpm, shiftModo, shiftRpmCan);

            // The nitro correction bytes are turned into positive-correction values. They are
            // placed on their own rpm axis and a load axis built with the nitro-specific column
            // converter.
            var correcaoNitroOperable = ConvertToOperableCorrecaoPositiva(correcaoNitroInjecao);
            var rpmEscala = ConvertLinhasRotacao(correcaoNitroRpmScale);
            var cargaEscala = ConvertToColunasCargaCorrecaoNitro(correcaoNitroCargaScale);
            defaultSFI.CorrecaoInjecaoNitro = ConvertToMapaCorrecao(rpmEscala, cargaEscala, correcaoNitroOperable);

            // Each temperature sensor table becomes a conversion table with one item per column.
            // Valor1 is the coerced voltage from row 0, clamped to a 0–5 range through MinValor1
            // and MaxValor1. Valor2 is the coerced temperature from row 1.
            for (int k = 0; k < NumTabelasSensoresTemperatura; k++)
            {
                var convTable = new ConvertionTable();
                for (int i = 0; i < NumColunasTabelaSensorTemperatura; i++)
                {
                    var item = new ConvertionTableItem
                        {
                            MinValor1 = Decimal.Zero,
                            MaxValor1 = new Decimal(5),
                            Valor1 = CoerceVoltagemTabelasSensores(tabelasSensoresTemperatura[k, 0, i]),
                            Valor2 = CoerceTemperaturaTabelasSensoresToDecimal(tabelasSensoresTemperatura[k, 1, i])
                        };
                    convTable.Add(item);
                }
                defaultSFI.TabelasSensoresTemperatura[k] = convTable;
            }

            // Three traction pressure control bytes are set directly on the template's Ebc
            // section. DiferencaMinima takes the byte read as velocidadeControlePonto.
            defaultSFI.Ebc.ControlePressaoTracao.AtrasoPonto = atrasoControlePonto;
            defaultSFI.Ebc.ControlePressaoTracao.VelocidadeMinima = velocidadeMinimaPonto;
            defaultSFI.Ebc.ControlePressaoTracao.DiferencaMinima = velocidadeControlePonto;

            // The unparsed trailing bytes travel with the result. Progress reaches 100 only once
            // every section has been assigned.
            defaultSFI.Extra = extra;
            NotifyProgress(progress, progressFactory, 100);
            return defaultSFI;
        }


        #endregion
    }
}
