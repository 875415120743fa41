/*
 * Converts a module's raw binary tuning record into a Model.SFI in two phases. The first phase
 * declares every field as a local with a default, then reads the record field by field in a fixed
 * order. The module's SemVersion decides which fields exist, where they sit and how many bytes are
 * skipped between them. The second phase converts those raw integers into the model's maps, scales
 * and feature objects, and attaches the version and module. Progress is reported from 5 to 50
 * percent while reading and from 50 to 100 while converting, and bytes after the last known field
 * are kept in Extra.
 */
using Almeto.Wpf.Graph;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;
using InjecaoCompleta.Settings;
using Semver;
using StreamExtensions;
using System;
using System.Linq;

namespace InjecaoCompleta.Services.Helpers
{
    internal partial class SfiProtocol
    {

        /// <summary>
        /// Each reader call consumes the next bytes of the stream, so the reads must stay in
        /// exactly this order. Moving, adding or removing one read or skip shifts every later field
        /// to the wrong offset. T is whatever type the caller's IProgress expects; progress and
        /// progressFactory are handed to NotifyProgress together with a percentage. Exceptions
        /// thrown while reading do not leave the method. Reading simply stops there, and the fields
        /// not yet read keep the defaults set below, so a short record still produces a full model.
        /// </summary>
        public static Model.SFI DeserializeSFI<T>(TrackAddressBinaryReader reader, SemVersion versao, AlmetoDevice modulo, IProgress<T> progress, Func<int, T> progressFactory)
        {
            // Each local starts with the value the model gets when the record does not carry that
            // field for this version, or when reading stops early. Arrays are allocated with the
            // same size constants later given to the reader, so the conversion phase can index
            // them even when nothing was read. A later read replaces the whole array rather than
            // filling this one.
            string nome = string.Empty;
            ushort[] rpmLinhas = new ushort[NumLinhasMapas];
            ushort[] tpsColunas = new ushort[NumColunasTps];
            short[] mapColunas = new short[NumColunasMap];
            short[] temperaturaColunas = new short[NumColunasTemperatura];
            short[,] pontoTps = new short[NumLinhasMapas, NumColunasTps];
            short[,] pontoMap = new short[NumLinhasMapas, NumColunasMap];
            short[] correcaoTps = new short[NumColunasTps];
            short[] correcaoMap = new short[NumColunasMap];
            short[] pontoMotorPartida = new short[NumColunasTemperatura];
            short[] pontoArPartida = new short[NumColunasTemperatura];
            short[] pontoLenta = new short[NumColunasLenta];
            ushort[,] injecaoTps1 = new ushort[NumLinhasMapas, NumColunasTps];
            ushort[,] injecaoTps2 = new ushort[NumLinhasMapas, NumColunasTps];
            ushort[,] injecaoTps3 = new ushort[NumLinhasMapas, NumColunasTps];
            ushort[,] injecaoTps4 = new ushort[NumLinhasMapas, NumColunasTps];
            ushort[,] injecaoMap1 = new ushort[NumLinhasMapas, NumColunasMap];
            ushort[,] injecaoMap2 = new ushort[NumLinhasMapas, NumColunasMap];
            ushort[,] injecaoMap3 = new ushort[NumLinhasMapas, NumColunasMap];
            ushort[,] injecaoMap4 = new ushort[NumLinhasMapas, NumColunasMap];
            sbyte[] injecaoTemperaturaMotor = new sbyte[NumColunasTemperatura];
            sbyte[] injecaoTemperaturaAr = new sbyte[NumColunasTemperatura];
            sbyte[] injecaoRpm = new sbyte[NumLinhasMapas];
            short[] injecaoAnguloRpm = new short[NumLinhasMapas];
            // Both maximum sonda corrections default to the raw value 5. The first is read for
            // every version. The second is read only from VersaoCorrecaoSondaMaxRetira onward, so
            // older records keep 5 for it.
            ushort injecaoSondaMax = 5;
            ushort injecaoSondaMaxRetira = 5;
            ushort[,] injecaoSonda = new ushort[NumLinhasMapas, NumColunasSonda];
            byte[] injecaoBateria = new byte[NumColunasBateria];
            sbyte[] injecaoCorrecaoTps = new sbyte[NumColunasTps];
            sbyte[] injecaoCorrecaoMap = new sbyte[NumColunasMap];
            ushort[] injecaoPartidaTemperatura = new ushort[NumColunasTemperatura];
            short[] ignicaoPartidaTemperatura = new short[NumColunasTemperatura];
            // Defaults given in model units are turned into raw form by Coerce...Back helpers, so
            // the conversion phase treats them exactly like values read from the record. This one
            // stands for a temperature of 60 and is replaced only for versions below
            // VersaoInjecaoRapidaV2.
            byte injecaoRapidaTemperaturaQuente = CoerceInjecaoRapidaTemperaturaBackToByte(60m);
            byte ventilador = 0;
            byte ventinhaDesligar = 0;
            byte ventinhaEnriquecimento = 0;
            byte marchaLentaPartida = 0;
            byte marchaLentaTemperatura = 0;
            ushort marchaLentaRpm = 0;
            byte marchaLentaTempo = 0;
            byte marchaLentaEnriquecimento = 0;
            // The version-one injeção rápida fields default to a 4.5 maximum pulse, a raw total of
            // 90, 6000 rpm and a raw 100 for the cold engine. They are read only below
            // VersaoInjecaoRapidaV2; newer records leave them at these values.
            byte injecaoRapidaPulsoMax = CoerceInjecaoRapidaTempoInjecaoBack(4.5m);
            byte injecaoRapidaPulsoTotal = 90;
            ushort injecaoRapidaRpmMax = 6000;
            byte injecaoRapidaMotorFrio = 100;
            byte injecaoTipoMotor = 0;
            byte injecaoModoInjecao = 0;
            sbyte pressaoMaximoTurbo = 0;
            byte numeroCilindros = 0;
            byte[] sequenciaIgnicao = new byte[12];
            // The injection sequences come in two layouts and each starts as null. Versions at or
            // above VersaoNovaSequenciaInjecao fill the two ushort arrays and leave the legacy
            // byte grid null. Older versions do the reverse. ConvertToConfiguracoesInjecao
            // receives all three and must handle the null ones.
            ushort[] sequenciaInjecaoPrincipal = null;
            ushort[] sequenciaInjecaoSuplementar = null;
            byte[,] sequenciaInjecaoPrincipalLegado = null;
            byte[] selecaoMapaInjecao = new byte[NumColunasSelecaoMapaInjecao];
            byte deadTimeInjetores = 0;
            ushort corteDesaceleracaoRpm = 0;
            byte corteDesaceleracaoAtraso = 0;
            byte marchaLentaPonto = 0;
            byte dwellIgnicaoInicial = 0;
            byte dwellIgnicaoFinal = 0;
            byte sinalIgnicao = 0;
            byte configuracoes = 0;
            ushort grauJanela = 0;
            ushort maximaRotacao = 0;
            byte shiftModo = 0;
            byte shiftExtra = 0;
            byte motorPassoModoFuncionamento = 0;
            byte motorPassoAbrirPartida = 0;
            byte motorPassoAbrirMarchaLenta = 0;
            byte motorPassoVelocidadeMaxima = 0;
            byte calibrandoBorboleta = 0;
            byte sentidoAceleracao = 0;
            ushort pedal1OffsetBaixo = 0;
            ushort pedal1OffsetAlto = 0;
            ushort pedal2OffsetBaixo = 0;
            ushort pedal2OffsetAlto = 0;
            ushort tps1OffsetBaixo = 0;
            ushort tps1OffsetAlto = 0;
            ushort tps2OffsetBaixo = 0;
            ushort tps2OffsetAlto = 0;
            ushort rotacaoMaximaBe = 0;
            byte tempoMaximaRotacaoBe = 0;
            byte modoFuncionamentoBe = 0;
            ushort lentaFrioRpmBe = 0;
            ushort lentaPosicaoMinimaFrioBe = 0;
            ushort lentaPosicaoMinimaQuenteBe = 0;
            ushort lentaQuenteRpmBe = 0;
            ushort lentaPosicaoPartidaFrioBe = 0;
            ushort lentaPosicaoPartidaQuenteBe = 0;
            ushort lentaCorrecaoAcBe = 0;
            // The idle timing and limits of the electronic throttle are read only below
            // 6.0.0-beta.28. From that version on these defaults hold: 10 and 10 for the timings,
            // and TPS positions 15 and 5 converted back to raw form.
            byte lentaTempoAberturaBe = 10;
            byte lentaTempoFechamentoBe = 10;
            ushort lentaAberturaMaximaBe = CoerceBorboletaTpsBack(new decimal(15));
            ushort lentaFechamentoMaximoBe = CoerceBorboletaTpsBack(new decimal(5));
            // The pedal-to-TPS relation has a fixed 11 entries. The same literal 11 is used when
            // it is read.
            ushort[] relacaoPedalTpsBe = new ushort[11];
            ushort[] mapaLenta = new ushort[NumColunasMapaLentaBe];
            ushort mapaLentaCorrecaoFrio = 0;
            byte limiteAbertura = 0;
            byte proporcional = 0;
            byte sondaPidIntegral = 0;
            byte sondaPidDerivativo = 0;
            byte sondaPidFrequenciaAtuacao = 0;
            short offsetDistribuidor = 0;
            byte limitadorRotacao = 0;
            ushort limitadorRotacaoRpm = 0;
            short corteArrancadaPonto = 0;
            ushort corteArrancadaRpmCorrecao = 0;
            sbyte corteArrancadaEnriquecimento = 0;
            // The quick-adjust grids are indexed column first and row second, meaning cylinder
            // first and rpm row second. This matches the dimension order passed to ReadShorts and
            // the cylinder index later given to the per-cylinder converters.
            short[,] ajusteRapidoInjecao = new short[NumColunasAjusteRapidoInjecao, NumLinhasMapas];
            short ajusteRapidoInjecaoTotal = 0;
            short[,] ajusteRapidoIgnicao = new short[NumColunasAjusteRapidoIgnicao, NumLinhasMapas];
            short ajusteRapidoIgnicaoTotal = 0;
            byte configuracoes2 = 0;
            sbyte lag2Pressao = 0;
            ushort lag2Rotacao = 0;
            byte lag2Tempo = 0;
            short lag2Ponto = 0;
            byte lag2Injecao = 0;
            byte alinhamentoRoda = 0;
            short alinhamentoDente = 0;
            byte faseComando = 0;
            ushort checkControlRotacao = 0;
            sbyte checkControlPressao = 0;
            byte checkControlTemperatura = 0;
            byte checkControlBicoAberto = 0;
            byte ventilador2Ligar = 0;
            byte ventilador2Desligar = 0;
            ushort rpmAquecimento = 0;
            short nitroPonto = 0;
            sbyte nitroInjecao = 0;
            byte boosterModo = 0;
            sbyte boosterPressao1 = 0;
            byte boosterTempo1 = 0;
            ushort boosterRpm1 = 0;
            sbyte boosterPressao2 = 0;
            byte boosterTempo2 = 0;
            ushort boosterRpm2 = 0;
            sbyte boosterPressao3 = 0;
            byte boosterTempo3 = 0;
            ushort boosterRpm3 = 0;
            ushort comandoVariavelRpm = 0;
            byte comandoVariavelTps = 0;
            byte configuracoes3 = 0;
            byte burnOutTwoStepTempo = 0;
            byte egsPorcentagemCorte = 0;
            byte checkControlOleo = 0;
            byte tempoAposPartida = 0;
            byte enriquecimentoAposPartida = 0;
            byte dentesFonica = 0;
            byte falhaFonica = 0;
            short[] controleTracaoPonto = new short[NumEstagiosControleTracaoPonto];
            byte[] controleTracaoTempo = new byte[NumEstagiosControleTracaoPonto];
            ushort dataloggerRpm = 0;
            sbyte correcaoInjecaoControlePonto = 0;
            byte atrasoControlePonto = 0;
            byte sondaPidProporcional = 0;
            short corteAquecimentoPonto = 0;
            ushort corteAquecimentoRpm = 0;
            sbyte corteAquecimentoEnriquecimento = 0;
            byte configuracoes4 = 0;
            byte[] funcoesSaida = new byte[NumSaidas];
            byte[] funcoesEntrada = new byte[NumEntradas];
            byte[] calibracaoEntrada = new byte[NumEntradas];
            ushort rotacaoSemiSequencial = 0;
            ushort tracaoPontoRpm = 0;
            byte tracaoPontoModo = 0;
            byte tracaoTempoTroca = 0;
            byte corteAquecimentoTps = 0;
            ushort configuracoesBe = 0;
            byte comandoVariavelFrequencia = 10;
            byte primeiroPulsoPartida = 0;
            byte marchaLentaEnriquecimentoArCondicionado = 0;
            byte tpsDesativaArCondicionado = 0;
            byte pulsosRodaLivre = 30;
            ushort diametroRodaLivre = 600;
            // relacoesMarchas holds one entry more than the gear count is used for. Index 0
            // becomes the differential ratio, and indices 1 through NumMarchas are the gear
            // ratios, so RelacoesMarchasLength must be at least NumMarchas + 1.
            ushort[] relacoesMarchas = new ushort[RelacoesMarchasLength];
            ushort[] velocidadesMarchas = new ushort[NumMarchas];
            byte tpsInjecaoPartida = 80;
            byte tpsMotorPasso = 80;
            byte selecaoMapaSuplementar = 0;
            byte[] injetorSuplementar = new byte[NumInjetoresSumplementares];
            ushort[] corteIgnicaoRpm = new ushort[NumEstagiosCorteIgnicao];
            ushort[] corteIgnicaoPonto = new ushort[NumEstagiosCorteIgnicao];
            byte[] corteIgnicaoPorcentagem = new byte[NumEstagiosCorteIgnicao];
            byte tensaoRefRpm = 0;
            byte tensaoRefFase = 0;
            byte egsModo = 0;
            byte egsSensibilidade = 0;
            ushort egsAtuarAcima = 0;
            ushort egsAtuarAbaixo = 0;
            ushort[] egsTempoCorte = new ushort[NumEstagiosEgs];
            ushort[] egsTempoRearme = new ushort[NumEstagiosEgs];
            ushort[] egsRotacaoRearme = new ushort[NumEstagiosEgs];
            byte ebcModo = 0;
            ushort ebcConfiguracoes = 0;
            byte ebcTempoParaquedas = 0;
            ushort ebcVelocidadeParaquedas = 0;
            byte ebcTpsMinimo = 0;
            sbyte ebcPressaoBurnOut = 0;
            short[] ebcPressaoInicial = new short[NumEstagiosEbc];
            short ebcPressaoTwoStep = 0;
            short ebcPressaoIni = 0;
            short[] ebcPressao = new short[NumEstagiosEbc];
            short ebcPressaoBoostAumenta = 0;
            sbyte ebcCorrecaoInjecao = 0;
            byte[] ebcTempo = new byte[NumEstagiosEbc];
            ushort[] ebcRpm = new ushort[NumEstagiosEbc];
            ushort[] ebcVelocidade = new ushort[NumEstagiosEbc];
            byte ebcTempoDesarme = 0;
            ushort ebcTracaoVelocidadeMinima = 0;
            ushort ebcTracaoDiferencaMinima = 0;
            ushort ebcTracaoDiferencaMaxima = 0;
            ushort ebcTracaoQuedaPressao = 0;
            ushort ebcTracaoAumentoPressao = 0;
            short[,] defasagemIgnicao = new short[NumLinhasDefasagemIgnicao, NumColunasDefasagemIgnicao];
            ushort[] escalaRpmDefasagem = new ushort[NumLinhasDefasagemIgnicao];
            ushort[] escalaTpsDefasagem = new ushort[NumColunasDefasagemIgnicao];
            short[] escalaMapDefasagem = new short[NumColunasDefasagemIgnicao];
            byte nitroTemperaturaMinima = 0;
            byte nitroPressaoMinima = 0;
            byte[,] correcaoNitroInjecao = new byte[NumLinhasCorrecaoNitroInjecao, NumColunasCorrecaoNitroInjecao];
            ushort[] escalaCorrecaoNitroRpm = new ushort[NumLinhasCorrecaoNitroInjecao];
            ushort[] escalaCorrecaoNitroCarga = new ushort[NumColunasCorrecaoNitroInjecao];
            byte delayNitro = 0;
            ushort diametroRodaTracao = 600;
            byte painelConectado = 0;
            byte sensibilidadeSensorRotacao = 0;
            byte[] pressaoMaximaEntradas = new byte[NumEntradas];
            ushort limitadorRotacaoBurnout = 0;
            byte frequenciaNitroPwm = 10;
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
            ushort[] rotacoesEstagiosShift = new ushort[NumEstagiosShift];
            byte pulsosRodaTracao = 0;
            // The sensor tables are table by row by column. The conversion phase uses only rows 0
            // and 1 of each table, pairing them column by column.
            short[,,] tabelasSensores = new short[NumTabelasSensoresTemperatura, NumLinhasTabelaSensorTemperatura, NumColunasTabelaSensorTemperatura];
            ushort pullUp = 0;
            byte[] correcoesIndividuaisSonda = new byte[8];
            byte tempoInjecaoRapida = CoerceTempoInjecaoRapidaBack(0.25m);
            byte variacaoCargaRapida = 3;
            // Input names are read one per input as fixed 8-byte strings. They stay null only if
            // reading stops before the name loop.
            string[] nomesEntradas = new string[NumEntradas];
            ushort pulsoInjecaoMax = 0;
            ushort pulsoInjecaoMin = 0;
            ushort pulsoAlivioMax = 0;
            ushort pulsoAlivioMin = 0;
            // Without data, datalogger channel n is assigned target n, giving 0, 1, 2 and so on.
            // Every channel gets frequency byte frequenciaOff, which is 4.
            byte[] medidores = Enumerable.Range(0, NumConfigCanaisDatalogger).Select(n => (byte)n).ToArray();
            const byte frequenciaOff = 4;
            byte[] frequencias = Enumerable.Range(0, NumConfigCanaisDatalogger).Select(n => frequenciaOff).ToArray();
            byte tensaoRefRpmAlta = 0;
            ushort injecaoRapidaRotacaoIntermediaria = 4000;
            byte injecaoRapidaPulsoIntermediario = CoerceInjecaoRapidaTempoInjecaoBack(2.2m);
            byte[] porcentagemNitroMarchas = new byte[NumMarchas];
            byte configuracoes5 = 0;
            byte acionamentoMAP = 0;
            byte saidaTemporizadaOption = 0;
            byte saidaTemporizadaDelay = CoerceTemposSaidaTemporizadaBack(0m);
            byte saidaTemporizadaDuracao = CoerceTemposSaidaTemporizadaBack(5m);
            sbyte correcaoInjecaoLimitador = 0;
            sbyte correcaoInjecaoCorteArrancada = 0;
            byte[] correcaoSondaIds = new byte[8];
            byte checkControlPressaoMinimaOleoSRpm = 0;
            ushort threeStepRpm = 0;
            short threeStepPonto = 0;
            sbyte threeStepCorrecaoInjecao = 0;
            short threeStepPressaoAlvo = 0;
            byte porcentagemNitroTwoStep = 0;
            ushort rpmInicialTwoStep = 0;
            byte posTwoStepTempo = 0;
            short posTwoStepCorrecaoInjecao = 0;
            sbyte posTwoStepCorrecaoInjecaoLegado = 0;
            byte corteArrancadaTps = 0;
            byte desligaMotorAposTwoStep = 0;
            ushort corteArrancadaRpmInicial = 0;
            // The stage times of corte arrancada exist in two widths. Versions before 6.0.0-alfa
            // store one byte per stage in the legacy array; later versions store one ushort per
            // stage in the other. ConvertToControleRotacao receives both arrays along with the
            // version.
            byte[] corteArrancadaTempoEstagioLegado = new byte[NumEstagiosCorteArrancadaRpm];
            ushort[] corteArrancadaTempoEstagio = new ushort[NumEstagiosCorteArrancadaRpm];
            ushort[] corteArrancadaRpmEstagio = new ushort[NumEstagiosCorteArrancadaRpm];
            ushort[] corteArrancadaRpmAntesEstagio = new ushort[NumEstagiosCorteArrancadaRpm];
            short[] corteArrancadaPontoEstagio = new short[NumEstagiosCorteArrancadaRpm];
            sbyte[] corteArrancadaEnriquecimentoEstagio = new sbyte[NumEstagiosCorteArrancadaRpm];
            sbyte[] corteArrancadaPorcentagemCorteEstagio = new sbyte[NumEstagiosCorteArrancadaRpm];
            ushort debitoRpmMaximo = 0;
            byte debitoVariacaoCarga = 0;
            byte debitoPorcentagem = 0;
            byte debitoTempo = 0;
            ushort marchaLentaRpmArCondicionado = 0;
            short marchaLentaTemperaturaFrio = 0;
            short marchaLentaTemperaturaQuente = 0;
            ushort preCorteLimitadorRpm = 0;
            byte preCorteLimitadorTempo = 0;
            ushort ebcFreioTempo = 0;
            byte motorPassoPosicaoInicial = 0;
            byte antiLagTpsAtivacao = 0;
            byte enriquecimentoMotorPasso = 0;
            // The controle velocidade stages are read only from 6.0.0-beta.28 onward. For older
            // versions the read block below explicitly sets their values, including 100 for the
            // cut percentage.
            ushort[] controleVelocidadeVelocidade = new ushort[NumEstagiosControleVelocidade];
            ushort[] controleVelocidadeTempo = new ushort[NumEstagiosControleVelocidade];
            short[] controleVelocidadePonto = new short[NumEstagiosControleVelocidade];
            ushort[] controleVelocidadeVelocidadeAntes = new ushort[NumEstagiosControleVelocidade];
            sbyte[] controleVelocidadePorcentagemCorte = new sbyte[NumEstagiosControleVelocidade];
            sbyte[] controleVelocidadeCorrecao = new sbyte[NumEstagiosControleVelocidade];
            ushort borboletaKp = CoerceGanhosBorboletaBack(15m);
            ushort borboletaKi = CoerceGanhosBorboletaBack(0.05m);
            ushort borboletaKd = CoerceGanhosBorboletaBack(12m);
            byte injecaoRapidaV2VariacaoTPS = 3;
            byte injecaoRapidaV2TPSPulsoMaximo = 90;
            byte injecaoRapidaV2TemperaturaFrio = CoerceInjecaoRapidaTemperaturaBackToByte(InjecaoCompleta.Model.EstagioInjecaoRapida.DefaultTemperatura);
            ushort injecaoRapidaV2PulsoInicialFrio = CoerceInjecaoRapidaTempoInjecaoV2Back(4.5m);
            ushort injecaoRapidaV2PulsoIntermediarioFrio = CoerceInjecaoRapidaTempoInjecaoV2Back(2.2m);
            ushort injecaoRapidaV2RotacaoIntermediariaFrio = 3000;
            ushort injecaoRapidaV2RotacaoMaximaFrio = 6000;
            byte injecaoRapidaV2ManterPorFrio = CoerceTempoInjecaoRapidaBack(0.25m);
            byte injecaoRapidaV2TemperaturaQuente = CoerceInjecaoRapidaTemperaturaBackToByte(InjecaoCompleta.Model.EstagioInjecaoRapida.DefaultTemperatura);
            ushort injecaoRapidaV2PulsoInicialQuente = CoerceInjecaoRapidaTempoInjecaoV2Back(4.5m);
            ushort injecaoRapidaV2PulsoIntermediarioQuente = CoerceInjecaoRapidaTempoInjecaoV2Back(2.2m);
            ushort injecaoRapidaV2RotacaoIntermediariaQuente = 3000;
            ushort injecaoRapidaV2RotacaoMaximaQuente = 6000;
            byte injecaoRapidaV2ManterPorQuente = CoerceTempoInjecaoRapidaBack(0.25m);
            byte corteArrancadaPorcentagemCorte = 100;
            ushort corteArrancadaSondaAlvo = CoerceSondaMapaBackToUshort(InjecaoCompleta.Model.CorteArrancada.DefaultSondaAlvo);
            ushort corteAquecimentoSondaAlvo = CoerceSondaMapaBackToUshort(InjecaoCompleta.Model.CorteAquecimento.DefaultSondaAlvo);
            byte fatorVelocidadeTracao = CoerceFatorVelocidadeTracaoBack(1m);
            ushort velocidadeFatorRodaTracao = CoerceVelocidadeFatorVelocidadeTracaoBack(200m);
            ushort saidaTemporizadaAlvoTps = CoerceTpsBack(0m);
            short saidaTemporizadaAlvoMap = CoerceEscalaPressaoBackToShort(InjecaoCompleta.Model.SaidaTemporizada.DefaultAlvoMap);
            byte saidaTemporizadaAlvoTempo = CoerceTempo100MsBack(3m);
            byte delayAlarmeOleoRpmMin = CoerceTempo100MsBack(0.1m);
            byte delayAlarmeOleo = CoerceTempo100MsBack(0.5m);
            byte delayAlarmeOleoPartida = CoerceTempo100MsBack(5m);
            byte delayAlarmeComb = CoerceTempo100MsBack(0m);
            byte delayAlarmeTempMotor = CoerceTempo100MsBack(0m);
            byte delayAlarmePressaoTurbo = CoerceTempo100MsBack(0m);
            byte atuadorFordTps = CoerceAntiLagTpsBack(80m);
            ushort atuadorFordRpm = 1000;
            byte[] estagioEgsEbc = new byte[NumEstagiosEbc];
            byte controleVelocidadeModo = 0;
            ushort parAquedasAlvoTps = CoerceTpsBack(0m);
            short parAquedasAlvoMap = CoerceEscalaPressaoBackToShort(InjecaoCompleta.Model.EBC.AcionamentoParaquedas.DefaultAlvoMap);
            byte parAquedasAlvoTempo = CoerceTempo100MsBack(3m);
            byte parAquedasDuracao = CoerceTemposSaidaTemporizadaBack(5m);
            ushort corteSegurancaAlvoTps = CoerceTpsBack(0m);
            short corteSegurancaAlvoMap = CoerceEscalaPressaoBackToShort(InjecaoCompleta.Model.CorteSegurancaAposTwoStep.DefaultAlvoMap);
            byte corteSegurancaAlvoTempo = CoerceTempo100MsBack(3m);
            ushort[] mapaPonto2StepEscalaRpm = new ushort[NumLinhasMapaPonto2Step];
            short[] mapaPonto2StepEscalaMap = new short[NumColunasMapaPonto2Step];
            short[,] mapaPonto2Step = new short[NumLinhasMapaPonto2Step, NumColunasMapaPonto2Step];
            ushort aberturaBE2Step = CoerceTpsBack(100m);
            // Enumerable.Range here only sets the element count. Every stage gets the same
            // converted TPS value: 100 for the rotation-control opening, 0 for the speed-control
            // closing and 9.9 for the EGS position.
            ushort[] aberturaBECtrlRotacao = Enumerable.Range(1, NumEstagiosCorteArrancadaRpm).Select(n => CoerceTpsBack(100m)).ToArray();
            ushort[] fechamentoBECtrlVel = Enumerable.Range(1, NumEstagiosControleVelocidade).Select(n => CoerceTpsBack(0m)).ToArray();
            ushort[] posicaoBEEgs = Enumerable.Range(1, NumEstagiosEgs).Select(n => CoerceTpsBack(9.9m)).ToArray();
            byte tempoStartStop = 5;
            byte motorPassoAbrirAC = 0;
            byte motorPassoAbrirTpsAlto = 0;
            byte motorPassoAbrirFrio = 0;
            uint configuracoes6 = 0u;
            ushort ctrlAlinhamentoFreq = 30;
            ushort ctrlAlinhamentoIntensidade = CoerceControleAlinhamentoIntensidadeBack(40m);
            byte ctrlAlinhamentoTempoSaida = CoerceTempo100MsBack(0m);
            byte ctrlAlinhamentoTentativasAdicional = 5;
            ushort ctrlAlinhamentoIntensidadeAdicional = CoerceControleAlinhamentoIntensidadeBack(0m);
            short ctrlFreioAlvoBurnout = CoerceAlvoCtrlPressaoFreioBackToShort(InjecaoCompleta.Model.EBC.ControleFreio.DefAlvoBurnout);
            short ctrlFreioAlvoTwoStep = CoerceAlvoCtrlPressaoFreioBackToShort(InjecaoCompleta.Model.EBC.ControleFreio.DefAlvoTwoStep);
            ushort ctrlFreioFrequencia = CoerceFrequenciaBase1000BackToUShort(100m);
            byte ctrlFreioIntensidade = 40;
            byte[] sensorExterno = new byte[NumEntradas];
            short[,,] tabelaRelTensaoPressao = new short[NumEntradas, 2, 2];
            ushort[] filtroEntradas = new ushort[NumEntradas];
            ushort bordaEntrada = 0;
            byte[] entradaTensaoDisparo = new byte[NumEntradas];
            // The per-stage EGS corrections default to zero converted to raw form. They are
            // replaced only for versions strictly greater than 7.2.0-beta.5.alpha.
            short[] correcaoInjecaoEgs = Enumerable.Range(0, NumEstagiosEgs).Select(n => CoerceCorrecaoDecimalBack(0m, PassoCorrecaoInjecaoEgs)).ToArray();
            short[] correcaoAlvoSondaEgs = Enumerable.Range(0, NumEstagiosEgs).Select(n => CoerceCorrecaoAlvoSondaBack(0m)).ToArray();
            byte[] tempoCorrecaoEgs = Enumerable.Range(0, NumEstagiosEgs).Select(n => CoerceTempo100MsBack(0m)).ToArray();
            ushort puntaTacoTps = CoerceTpsBack(0m);
            byte puntaTacoDuracao = CoerceTempo10MsBack(0.1m);
            ushort puntaTacoRpmMinimo = 2000;
            byte puntaTacoDelayTrocaMarcha = CoerceTempo10MsBack(0m);
            byte puntaTacoDuracaoTrocaMarcha = CoerceTempo10MsBack(0.1m);
            // The extra EGS and traction-control stages stay null unless the version is greater
            // than VersaoEstagiosExtrasEgs. ConvertToEgsGeral and ConvertToControleTracaoPonto get
            // null in that case and the extra gear ratios below do the same.
            ushort[] egsTempoCorteExtra = null;
            ushort[] egsTempoRearmeExtra = null;
            ushort[] egsRotacaoRearmeExtra = null;
            short[] controleTracaoPontoExtra = null;
            byte[] controleTracaoTempoExtra = null;
            ushort[] egsFechamentoExtra = null;
            short[] correcaoInjecaoEgsExtra = null;
            short[] correcaoAlvoSondaEgsExtra = null;
            byte[] tempoCorrecaoEgsExtra = null;
            // Both phase tooth windows default to tooth 1 at start and end. Only versions greater
            // than 7.4.0-alpha read real values.
            byte faseDenteInicial = 1;
            byte faseDenteFinal = 1;
            byte fase2DenteInicial = 1;
            byte fase2DenteFinal = 1;
            ushort[] relacaoMarchasExtras = null;
            ushort[,] contraPressaoAlvos = new ushort[NumLinhasMapaContraPressao, NumColunasMapaContraPressao];
            // The default back-pressure rpm scale starts at 4000 and climbs by 1000 per row: row 0
            // is 4000, row 1 is 5000, row 2 is 6000.
            ushort[] contraPressaoEscalaRpm = Enumerable.Range(0, NumLinhasMapaContraPressao).Select(n => (ushort)(4000 + n * 1000)).ToArray();
            // The default back-pressure MAP scale climbs by 100 per column from 100, giving 100,
            // 200, 300.
            ushort[] contraPressaoEscalaMap = Enumerable.Range(0, NumColunasMapaContraPressao).Select(n => (ushort)(100 + n * 100)).ToArray();
            ushort contraPressaoMaximoCorrecao = CoerceEbcPressaoBackToUShort(InjecaoCompleta.Model.ControleContraPressao.DefMaximoCorrecao);
            byte contraPressaoTempoCorrecao = CoerceTempo10MsBack(0.10m);
            byte sondaModelo = 0;
            byte filtroRpmBaixo = 0;
            byte filtroRpmAlto = 0;
            ushort saidaTemporizadaDelayV3 = CoerceTemposSaidaTemporizadaV3Back(0m);
            byte injecaoRapidaV2TemperaturaLimiteQuente = CoerceInjecaoRapidaTemperaturaBackToByte(0m);
            byte injecaoRapidaV2TemperaturaLimiteFrio = CoerceInjecaoRapidaTemperaturaBackToByte(0m);
            ushort rotacaoAcima = 100;
            short atrasoPonto = CoercePontoIgnicaoBack(0m);
            byte sondaAlvoLimiteTemperatura = 20;
            ushort sondaAlvoLimite = CoerceSondaAlvoLimiteBackToUshort(InjecaoCompleta.Model.SensorSonda.DefSondaAlvoLimite);
            byte auxPartidaTemperaturaFrio = CoerceTemperaturaBackToByte(new decimal(20), 0, 1, 0);
            byte auxPartidaTemperaturaQuente = CoerceTemperaturaBackToByte(80m, 0, 1, 0);
            byte auxPartidaTempoFrio = CoerceTempo100MsBack(2m);
            byte auxPartidaTempoQuente = CoerceTempo100MsBack(2m);
            byte primeiroPulsoPartidaQuente = 0;
            byte burnOutPorcentagemCorte = 100;

            // Extra stays an empty array when reading stops before the end. mod.Extra is then
            // empty rather than null.
            byte[] extra = new byte[0];

            // Any exception inside this block is caught with nothing logged or rethrown. Every
            // field after the failing read keeps its default, and conversion goes ahead as if the
            // record ended there.
            try
            {
                // The tuning name occupies a fixed NomeAjusteSize bytes. It is cleaned by
                // NomesReplaceRegex and trimmed only in the conversion phase.
                nome = reader.ReadString(NomeAjusteSize, NomeFieldPath);
                rpmLinhas = reader.ReadUshorts(NumLinhasMapas, EscalaRotacaoFieldPath);
                tpsColunas = reader.ReadUshorts(NumColunasTps, EscalaTpsFieldPath);
                mapColunas = reader.ReadShorts(NumColunasMap, EscalaMapFieldPath);
                temperaturaColunas = reader.ReadShorts(NumColunasTemperatura, EscalaTemperaturaFieldPath);
                // Ignition maps are read as rpm row by column grids. The TPS map comes before the
                // MAP map, and both use the row count NumLinhasMapas that also sizes the rpm scale
                // read above.
                pontoTps = reader.ReadShorts(NumLinhasMapas, NumColunasTps, PontoTpsFieldPath);
                pontoMap = reader.ReadShorts(NumLinhasMapas, NumColunasMap, PontoMapFieldPath);
                correcaoTps = reader.ReadShorts(NumColunasTps, PontoCorrecaoTpsFieldPath);
                correcaoMap = reader.ReadShorts(NumColunasMap, PontoCorrecaoMapFieldPath);
                pontoMotorPartida = reader.ReadShorts(NumColunasTemperatura, PontoTemperaturaMotorFieldPath);
                pontoArPartida = reader.ReadShorts(NumColunasTemperatura, PontoTemperaturaArFieldPath);
                pontoLenta = reader.ReadShorts(NumColunasLenta, PontoLentaFieldPath);
                // Four TPS injection maps are stored back to back with identical shape. Their
                // order matters: maps 3 and 4 are later converted as PWM maps.
                injecaoTps1 = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, InjecaoTps1FieldPath);
                injecaoTps2 = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, InjecaoTps2FieldPath);
                injecaoTps3 = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, InjecaoTps3FieldPath);
                injecaoTps4 = reader.ReadUshorts(NumLinhasMapas, NumColunasTps, InjecaoTps4FieldPath);
                NotifyProgress(progress, progressFactory, 5);
                injecaoMap1 = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, InjecaoMap1FieldPath);
                injecaoMap2 = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, InjecaoMap2FieldPath);
                injecaoMap3 = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, InjecaoMap3FieldPath);
                injecaoMap4 = reader.ReadUshorts(NumLinhasMapas, NumColunasMap, InjecaoMap4FieldPath);
                injecaoTemperaturaMotor = reader.ReadSBytes(NumColunasTemperatura, InjecaoTemperaturaMotorFieldPath);
                injecaoTemperaturaAr = reader.ReadSBytes(NumColunasTemperatura, InjecaoTemperaturaArFieldPath);
                injecaoRpm = reader.ReadSBytes(NumLinhasMapas, InjecaoRpmFieldPath);
                injecaoAnguloRpm = reader.ReadShorts(NumLinhasMapas, AnguloInjecaoRpmFieldPath);
                // Only the first maximum sonda correction sits here. The second one is read near
                // the end of the record, and only for newer versions.
                injecaoSondaMax = reader.ReadUInt16(InjecaoSondaMaxFieldPath);
                injecaoSonda = reader.ReadUshorts(NumLinhasMapas, NumColunasSonda, InjecaoSondaFieldPath);
                injecaoBateria = reader.ReadBytes(NumColunasBateria, InjecaoBateriaFieldPath);
                injecaoCorrecaoTps = reader.ReadSBytes(NumColunasTps, InjecaoCorrecaoTpsFieldPath);
                injecaoCorrecaoMap = reader.ReadSBytes(NumColunasMap, InjecaoCorrecaoMapFieldPath);
                // A single byte is consumed and discarded so the next field starts where the
                // layout places it. Every SkipBytes in this method serves the same purpose, and
                // removing one shifts all later reads.
                reader.SkipBytes(1);
                injecaoPartidaTemperatura = reader.ReadUshorts(NumColunasTemperatura, InjecaoPartidaTemperaturaFieldPath);
                ignicaoPartidaTemperatura = reader.ReadShorts(NumColunasTemperatura, IgnicaoPartidaTemperaturaFieldPath);
                // Below VersaoInjecaoRapidaV2 this byte sits here. Newer records store injeção
                // rápida in the V2 block further on, so this read is skipped and the local keeps
                // its default.
                if (versao < VersaoInjecaoRapidaV2)
                {
                    injecaoRapidaTemperaturaQuente = reader.ReadByte(TemperaturaQuenteFieldPath);
                }
                NotifyProgress(progress, progressFactory, 10);
                ventilador = reader.ReadByte(VentiladorLigarFieldPath);
                ventinhaDesligar = reader.ReadByte(VentiladorDesligarFieldPath);
                ventinhaEnriquecimento = reader.ReadByte(VentoinhaEnriquecimentoFieldPath);
                marchaLentaPartida = reader.ReadByte(MarchaLentaPartidaFieldPath);
                marchaLentaTemperatura = reader.ReadByte(MarchaLentaTemperaturaFieldPath);
                // The SemVersion is compared with a string converted to a version, using
                // semantic-version precedence. For example, 6.0.0-beta.10 is below 6.0.0-beta.28
                // because numeric prerelease parts compare as numbers, so it still reads this
                // ushort.
                if (versao < "6.0.0-beta.28")
                {
                    marchaLentaRpm = reader.ReadUInt16(MarchaLentaRpmFieldPath);
                }
                marchaLentaTempo = reader.ReadByte(MarchaLentaTesteFieldPath);
                marchaLentaEnriquecimento = reader.ReadByte(MarchaLentaEnriquecimentoFieldPath);
                // The four version-one injeção rápida values are read together, and only below
                // VersaoInjecaoRapidaV2. Together they take 5 bytes that newer layouts do not have
                // at this point.
                if (versao < VersaoInjecaoRapidaV2)
                {
                    injecaoRapidaPulsoMax = reader.ReadByte(InjecaoRapidaPulsoMaximoFieldPath);
                    injecaoRapidaPulsoTotal = reader.ReadByte(InjecaoRapidaPulsoTotalFieldPath);
                    injecaoRapidaRpmMax = reader.ReadUInt16(InjecaoRapidaRpmMaximoFieldPath);
                    injecaoRapidaMotorFrio = reader.ReadByte(InjecaoRapidaMotorFrioFieldPath);
                }
                injecaoTipoMotor = reader.ReadByte(InjecaoTipoMotorFieldPath);
                injecaoModoInjecao = reader.ReadByte(InjecaoModoInjecaoFieldPath);
                pressaoMaximoTurbo = reader.ReadSByte(PressaoMaximoTurboFieldPath);
                numeroCilindros = reader.ReadByte(NumeroCilindrosFieldPath);
                NotifyProgress(progress, progressFactory, 15);
                // The ignition sequence has a fixed 12 entries, regardless of numeroCilindros.
                sequenciaIgnicao = reader.ReadBytes(12, SequenciaIgnicaoFieldPath);
                // Newer layouts skip 1 byte, read two NumLinhasInjecao-long ushort arrays and then
                // skip 95 bytes. Older layouts read a NumLinhasInjecao by NumColunasInjecao byte
                // grid instead. The field path is the same in both branches.
                if (versao >= VersaoNovaSequenciaInjecao)
                {
                    reader.SkipBytes(1);
                    sequenciaInjecaoPrincipal = reader.ReadUshorts(NumLinhasInjecao, SequenciaInjecaoPrincipalFieldPath);
                    sequenciaInjecaoSuplementar = reader.ReadUshorts(NumLinhasInjecao, SequenciaInjecaoSuplementarFieldPath);
                    reader.SkipBytes(95);
                }
                else
                {
                    sequenciaInjecaoPrincipalLegado = reader.ReadBytes(NumLinhasInjecao, NumColunasInjecao, SequenciaInjecaoPrincipalFieldPath);
                }
                selecaoMapaInjecao = reader.ReadBytes(NumColunasSelecaoMapaInjecao, SelecaoMapaInjecaoFieldPath);
                deadTimeInjetores = reader.ReadByte(DeadtimeInjetoresFieldPath);
                corteDesaceleracaoRpm = reader.ReadUInt16(CorteDesaceleracaoRpmFieldPath);
                corteDesaceleracaoAtraso = reader.ReadByte(CorteDesaceleracaoAtrasoFieldPath);
                marchaLentaPonto = reader.ReadByte(MarchaLentaPontoFieldPath);
                dwellIgnicaoInicial = reader.ReadByte(DwellIgnicaoInicialFieldPath);
                dwellIgnicaoFinal = reader.ReadByte(DwellIgnicaoFinalFieldPath);
                sinalIgnicao = reader.ReadByte(SinalIgnicaoFieldPath);
                configuracoes = reader.ReadByte(ConfiguracoesFieldPath);
                grauJanela = reader.ReadUInt16(GrauJanelaFieldPath);
                maximaRotacao = reader.ReadUInt16(MaximaRotacaoFieldPath);
                shiftModo = reader.ReadByte(ShiftModoFieldPath);
                shiftExtra = reader.ReadByte(ShiftExtraFieldPath);
                motorPassoModoFuncionamento = reader.ReadByte(MotorPassoModoFuncionamentoFieldPath);
                motorPassoAbrirPartida = reader.ReadByte(MotorPassoAbrirPartidaFieldPath);
                NotifyProgress(progress, progressFactory, 20);
                motorPassoAbrirMarchaLenta = reader.ReadByte(MotorPassoAbrirLentaFieldPath);
                motorPassoVelocidadeMaxima = reader.ReadByte(MotorPassoVelocidadeMaximaFieldPath);
                calibrandoBorboleta = reader.ReadByte(CalibrandoBorboletaFieldPath);
                sentidoAceleracao = reader.ReadByte(SentidoAceleracaoFieldPath);
                pedal1OffsetBaixo = reader.ReadUInt16(Pedal1OffsetBaixoFieldPath);
                pedal1OffsetAlto = reader.ReadUInt16(Pedal1OffsetAltoFieldPath);
                pedal2OffsetBaixo = reader.ReadUInt16(Pedal2OffsetBaixoFieldPath);
                pedal2OffsetAlto = reader.ReadUInt16(Pedal2OffsetAltoFieldPath);
                tps1OffsetBaixo = reader.ReadUInt16(Tps1OffsetBaixoFieldPath);
                tps1OffsetAlto = reader.ReadUInt16(Tps1OffsetAltoFieldPath);
                tps2OffsetBaixo = reader.ReadUInt16(Tps2OffsetBaixoFieldPath);
                tps2OffsetAlto = reader.ReadUInt16(Tps2OffsetAltoFieldPath);
                rotacaoMaximaBe = reader.ReadUInt16(RotacaoMaximaBeFieldPath);
                tempoMaximaRotacaoBe = reader.ReadByte(TempoMaximaRotacaoBeFieldPath);
                modoFuncionamentoBe = reader.ReadByte(ModoFuncionamentoBeFieldPath);
                lentaFrioRpmBe = reader.ReadUInt16(LentaFrioRpmBeFieldPath);
                NotifyProgress(progress, progressFactory, 25);
                lentaPosicaoMinimaFrioBe = reader.ReadUInt16(LentaPosicaoMinimaFrioBeFieldPath);
                lentaPosicaoMinimaQuenteBe = reader.ReadUInt16(LentaPosicaoMinimaQuenteBeFieldPath);
                lentaQuenteRpmBe = reader.ReadUInt16(LentaQuenteRpmBeFieldPath);
                lentaPosicaoPartidaFrioBe = reader.ReadUInt16(LentaPosicaoPartidaFrioBeFieldPath);
                lentaPosicaoPartidaQuenteBe = reader.ReadUInt16(LentaPosicaoPartidaQuenteBeFieldPath);
                lentaCorrecaoAcBe = reader.ReadUInt16(LentaCorrecaoAcBeFieldPath);
                // These four idle throttle fields take 6 bytes, and only layouts before
                // 6.0.0-beta.28 have them. Newer records go straight to the pedal-to-TPS relation.
                if (versao < "6.0.0-beta.28")
                {
                    lentaTempoAberturaBe = reader.ReadByte(LentaTempoAberturaBeFieldPath);
                    lentaTempoFechamentoBe = reader.ReadByte(LentaTempoFechamentoBeFieldPath);
                    lentaAberturaMaximaBe = reader.ReadUInt16(LentaAberturaMaximaBeFieldPath);
                    lentaFechamentoMaximoBe = reader.ReadUInt16(LentaFechamentoMaximoBeFieldPath);
                }
                relacaoPedalTpsBe = reader.ReadUshorts(11, RelacaoPedalTpsBeFieldPath);
                mapaLenta = reader.ReadUshorts(NumColunasMapaLentaBe, MapaLentaFieldPath);
                mapaLentaCorrecaoFrio = reader.ReadUInt16(MapaLentaCorrecaoFrioFieldPath);
                limiteAbertura = reader.ReadByte(LimiteAberturaFieldPath);
                proporcional = reader.ReadByte(ProporcionalFieldPath);
                sondaPidIntegral = reader.ReadByte(SondaPidIntegralFieldPath);
                NotifyProgress(progress, progressFactory, 30);
                sondaPidDerivativo = reader.ReadByte(SondaPidDerivativoFieldPath);
                sondaPidFrequenciaAtuacao = reader.ReadByte(SondaPidFrequenciaAtuacaoFieldPath);
                reader.SkipBytes(1);
                offsetDistribuidor = reader.ReadInt16(OffsetDistribuidorFieldPath);
                limitadorRotacao = reader.ReadByte(LimitadorRotacaoFieldPath);
                reader.SkipBytes(1);
                limitadorRotacaoRpm = reader.ReadUInt16(LimitadorRotacaoRpmFieldPath);
                // Before 6.0.0-alfa the corte arrancada settings and per-stage rpm and byte times
                // sit here. From 6.0.0-alfa on they are read after the sonda correction ids. Here
                // the initial rpm goes into corteArrancadaRpmInicial, while the newer layout fills
                // rpmInicialTwoStep separately.
                if (versao < "6.0.0-alfa")
                {
                    corteArrancadaRpmInicial = reader.ReadUInt16(RpmInicialTwoStepFieldPath);
                    corteArrancadaPonto = reader.ReadInt16(CorteArrancadaPontoFieldPath);
                    corteArrancadaRpmCorrecao = reader.ReadUInt16(CorteArrancadaRpmCorrecaoFieldPath);
                    corteArrancadaEnriquecimento = reader.ReadSByte(CorteArrancadaEnriquecimentoFieldPath);
                    reader.SkipBytes(1);
                    corteArrancadaRpmEstagio = reader.ReadUshorts(NumEstagiosCorteArrancadaRpm, CorteArrancadaRpmEstagioFieldPath);
                    corteArrancadaTempoEstagioLegado = reader.ReadBytes(NumEstagiosCorteArrancadaRpm, CorteArrancadaTempoEstagioFieldPath);
                    reader.SkipBytes(1);
                }
                // The injection and ignition quick-adjust grids are each followed by a total. The
                // grids are read cylinder by row, in the order the locals were allocated.
                ajusteRapidoInjecao = reader.ReadShorts(NumColunasAjusteRapidoInjecao, NumLinhasMapas, AjusteRapidoInjecaoFieldPath);
                ajusteRapidoInjecaoTotal = reader.ReadInt16(AjusteRapidoInjecaoTotalFieldPath);
                ajusteRapidoIgnicao = reader.ReadShorts(NumColunasAjusteRapidoIgnicao, NumLinhasMapas, AjusteRapidoIgnicaoFieldPath);
                ajusteRapidoIgnicaoTotal = reader.ReadInt16(AjusteRapidoIgnicaoTotalFieldPath);
                configuracoes2 = reader.ReadByte(Configuracoes2FieldPath);
                NotifyProgress(progress, progressFactory, 35);
                // The anti-lag pressure, rpm, time, ignition and injection values read here are
                // later combined with configuracoes2 and the anti-lag TPS activation byte to build
                // mod.AntiLag.
                lag2Pressao = reader.ReadSByte(Lag2PressaoFieldPath);
                lag2Rotacao = reader.ReadUInt16(Lag2RotacaoFieldPath);
                lag2Tempo = reader.ReadByte(Lag2TempoFieldPath);
                reader.SkipBytes(1);
                lag2Ponto = reader.ReadInt16(Lag2PontoFieldPath);
                lag2Injecao = reader.ReadByte(Lag2InjecaoFieldPath);
                alinhamentoRoda = reader.ReadByte(AlinhamentoRodaFieldPath);
                alinhamentoDente = reader.ReadInt16(AlinhamentoDenteFieldPath);
                faseComando = reader.ReadByte(FaseComandoFieldPath);
                reader.SkipBytes(1);
                checkControlRotacao = reader.ReadUInt16(CheckControlRotacaoFieldPath);
                checkControlPressao = reader.ReadSByte(CheckControlPressaoFieldPath);
                checkControlTemperatura = reader.ReadByte(CheckControlTemperaturaFieldPath);
                checkControlBicoAberto = reader.ReadByte(CheckControlBicoAbertoFieldPath);
                ventilador2Ligar = reader.ReadByte(Ventilador2LigarFieldPath);
                ventilador2Desligar = reader.ReadByte(Ventilador2DesligarFieldPath);
                reader.SkipBytes(1);
                rpmAquecimento = reader.ReadUInt16(RpmAquecimentoFieldPath);
                nitroPonto = reader.ReadInt16(NitroPontoFieldPath);
                NotifyProgress(progress, progressFactory, 40);
                nitroInjecao = reader.ReadSByte(NitroInjecaoFieldPath);
                boosterModo = reader.ReadByte(BoosterModoFieldPath);
                boosterPressao1 = reader.ReadSByte(BoosterPressao1FieldPath);
                boosterTempo1 = reader.ReadByte(BoosterTempo1FieldPath);
                boosterRpm1 = reader.ReadUInt16(BoosterRpm1FieldPath);
                boosterPressao2 = reader.ReadSByte(BoosterPressao2FieldPath);
                boosterTempo2 = reader.ReadByte(BoosterTempo2FieldPath);
                boosterRpm2 = reader.ReadUInt16(BoosterRpm2FieldPath);
                boosterPressao3 = reader.ReadSByte(BoosterPressao3FieldPath);
                boosterTempo3 = reader.ReadByte(BoosterTempo3FieldPath);
                boosterRpm3 = reader.ReadUInt16(BoosterRpm3FieldPath);
                comandoVariavelRpm = reader.ReadUInt16(ComandoVariavelRpmFieldPath);
                comandoVariavelTps = reader.ReadByte(ComandoVariavelTpsFieldPath);
                configuracoes3 = reader.ReadByte(Configuracoes3FieldPath);
                burnOutTwoStepTempo = reader.ReadByte(BurnOutTwoStepTempoFieldPath);
                egsPorcentagemCorte = reader.ReadByte(EgsPorcentagemCorteFieldPath);
                NotifyProgress(progress, progressFactory, 45);
                checkControlOleo = reader.ReadByte(CheckControlOleoFieldPath);
                tempoAposPartida = reader.ReadByte(TempoAposPartidaFieldPath);
                enriquecimentoAposPartida = reader.ReadByte(EnriquecimentoAposPartidaFieldPath);
                dentesFonica = reader.ReadByte(DentesFonicaFieldPath);
                falhaFonica = reader.ReadByte(FalhaFonicaFieldPath);
                reader.SkipBytes(1);
                // The traction-control ignition stages are read as shorts and the times as bytes,
                // each NumEstagiosControleTracaoPonto long. The two extra stages of newer versions
                // are read much later.
                controleTracaoPonto = reader.ReadShorts(NumEstagiosControleTracaoPonto, ControleTracaoPontoFieldPath);
                controleTracaoTempo = reader.ReadBytes(NumEstagiosControleTracaoPonto, ControleTracaoTempoFieldPath);
                reader.SkipBytes(1);
                dataloggerRpm = reader.ReadUInt16(DataloggerRpmFieldPath);
                correcaoInjecaoControlePonto = reader.ReadSByte(CorrecaoInjecaoControlePontoFieldPath);
                atrasoControlePonto = reader.ReadByte(AtrasoControlePontoFieldPath);
                sondaPidProporcional = reader.ReadByte(SondaPidProporcionalFieldPath);
                reader.SkipBytes(1);
                corteAquecimentoPonto = reader.ReadInt16(CorteAquecimentoPontoFieldPath);
                corteAquecimentoRpm = reader.ReadUInt16(CorteAquecimentoRpmCorrecaoFieldPath);
                corteAquecimentoEnriquecimento = reader.ReadSByte(CorteAquecimentoEnriquecimentoFieldPath);
                configuracoes4 = reader.ReadByte(Configuracoes4FieldPath);
                // The output function array is consumed later by index 0 through 23 when the
                // output list is built. NumSaidas must therefore be at least 24.
                funcoesSaida = reader.ReadBytes(NumSaidas, FuncoesSaidaFieldPath);
                funcoesEntrada = reader.ReadBytes(NumEntradas, FuncoesEntradaFieldPath);
                calibracaoEntrada = reader.ReadBytes(NumEntradas, CalibracaoEntradaFieldPath);
                rotacaoSemiSequencial = reader.ReadUInt16(RotacaoSemiSequencialFieldPath);
                tracaoPontoRpm = reader.ReadUInt16(TracaoPontoRpmFieldPath);
                tracaoPontoModo = reader.ReadByte(TracaoPontoModoFieldPath);
                tracaoTempoTroca = reader.ReadByte(TracaoTempoTrocaFieldPath);
                // Older layouts keep corte arrancada's TPS byte here. From 6.0.0-alfa on, the same
                // position is skipped at the next step, so configuracoesBe starts at the same
                // offset in both layouts.
                if (versao < "6.0.0-alfa")
                {
                    corteArrancadaTps = reader.ReadByte(CorteArrancadaTpsFieldPath);
                }
                corteAquecimentoTps = reader.ReadByte(CorteAquecimentoTpsFieldPath);
                if (versao >= "6.0.0-alfa") reader.SkipBytes(1);
                configuracoesBe = reader.ReadUInt16(ConfiguracoesBeFieldPath);
                comandoVariavelFrequencia = reader.ReadByte(ComandoVariavelFrequenciaFieldPath);
                primeiroPulsoPartida = reader.ReadByte(PrimeiroPulsoPartidaFieldPath);
                marchaLentaEnriquecimentoArCondicionado = reader.ReadByte(MarchaLentaEnriquecimentoArCondicionadoFieldPath);
                tpsDesativaArCondicionado = reader.ReadByte(TpsDesativaArCondicionadoFieldPath);
                pulsosRodaLivre = reader.ReadByte(PulsosRodaLivreFieldPath);
                reader.SkipBytes(1);
                diametroRodaLivre = reader.ReadUInt16(DiametroRodaLivreFieldPath);
                // The gear ratios are read before the gear speeds. The conversion phase pairs
                // speed n with ratio n + 1 because ratio 0 is the differential.
                relacoesMarchas = reader.ReadUshorts(RelacoesMarchasLength, RelacoesMarchasFieldPath);
                velocidadesMarchas = reader.ReadUshorts(NumMarchas, VelocidadesMarchasFieldPath);
                tpsInjecaoPartida = reader.ReadByte(TpsInjecaoPartidaFieldPath);
                tpsMotorPasso = reader.ReadByte(TpsMotorPassoFieldPath);
                selecaoMapaSuplementar = reader.ReadByte(SelecaoMapaSuplementarFieldPath);
                injetorSuplementar = reader.ReadBytes(NumInjetoresSumplementares, InjetorSuplementarFieldPath);
                // The ignition-cut stage arrays feed three separate models later. Stage 0 goes to
                // corte arrancada, stage 1 to the rev limiter and stage 2 to corte aquecimento, so
                // NumEstagiosCorteIgnicao must be at least 3.
                corteIgnicaoRpm = reader.ReadUshorts(NumEstagiosCorteIgnicao, CorteIgnicaoRpmFieldPath);
                corteIgnicaoPonto = reader.ReadUshorts(NumEstagiosCorteIgnicao, CorteIgnicaoPontoFieldPath);
                corteIgnicaoPorcentagem = reader.ReadBytes(NumEstagiosCorteIgnicao, CorteIgnicaoPorcentagemFieldPath);
                tensaoRefRpm = reader.ReadByte(TensaoRefRpmFieldPath);
                tensaoRefFase = reader.ReadByte(TensaoRefFaseFieldPath);
                egsModo = reader.ReadByte(EgsModoFieldPath);
                egsSensibilidade = reader.ReadByte(EgsSensibilidadeFieldPath);
                egsAtuarAcima = reader.ReadUInt16(EgsAtuarAcimaFieldPath);
                egsAtuarAbaixo = reader.ReadUInt16(EgsAtuarAbaixoFieldPath);
                egsTempoCorte = reader.ReadUshorts(NumEstagiosEgs, EgsTempoCorteFieldPath);
                egsTempoRearme = reader.ReadUshorts(NumEstagiosEgs, EgsTempoRearmeFieldPath);
                egsRotacaoRearme = reader.ReadUshorts(NumEstagiosEgs, EgsRotacaoRearmeFieldPath);
                ebcModo = reader.ReadByte(EbcModoFieldPath);
                reader.SkipBytes(1);
                ebcConfiguracoes = reader.ReadUInt16(EbcConfiguracoesFieldPath);
                ebcTempoParaquedas = reader.ReadByte(EbcTempoParaquedasFieldPath);
                reader.SkipBytes(1);
                ebcVelocidadeParaquedas = reader.ReadUInt16(EbcVelocidadeParaquedasFieldPath);
                ebcTpsMinimo = reader.ReadByte(EbcTpsMinimoFieldPath);
                ebcPressaoBurnOut = reader.ReadSByte(EbcPressaoBurnOutFieldPath);
                // The EBC stage arrays are read as separate blocks, one per quantity, each
                // NumEstagiosEbc long. The single values between them sit where the layout places
                // them. ConvertToEbc receives them with the version.
                ebcPressaoInicial = reader.ReadShorts(NumEstagiosEbc, EbcPressaoInicialFieldPath);
                ebcPressaoTwoStep = reader.ReadInt16(EbcPressaoTwoStepFieldPath);
                ebcPressaoIni = reader.ReadInt16(EbcPressaoIniFieldPath);
                ebcPressao = reader.ReadShorts(NumEstagiosEbc, EbcPressaoFieldPath);
                ebcPressaoBoostAumenta = reader.ReadInt16(EbcBoostAumentaPressaoFieldPath);
                ebcCorrecaoInjecao = reader.ReadSByte(EbcCorrecaoInjecaoFieldPath);
                reader.SkipBytes(1);
                ebcTempo = reader.ReadBytes(NumEstagiosEbc, EbcTempoFieldPath);
                ebcRpm = reader.ReadUshorts(NumEstagiosEbc, EbcRpmFieldPath);
                ebcVelocidade = reader.ReadUshorts(NumEstagiosEbc, EbcVelocidadeFieldPath);
                ebcTempoDesarme = reader.ReadByte(EbcTempoDesarmeFieldPath);
                reader.SkipBytes(1);
                ebcTracaoVelocidadeMinima = reader.ReadUInt16(EbcTracaoVelocidadeMinimaFieldPath);
                ebcTracaoDiferencaMinima = reader.ReadUInt16(EbcTracaoDiferencaMinimaFieldPath);
                ebcTracaoDiferencaMaxima = reader.ReadUInt16(EbcTracaoDiferencaMaximaFieldPath);
                ebcTracaoQuedaPressao = reader.ReadUInt16(EbcTracaoQuedaPressaoFieldPath);
                ebcTracaoAumentoPressao = reader.ReadUInt16(EbcTracaoAumentoPressaoFieldPath);
                // One ignition offset grid is read with its own rpm scale, and its TPS and MAP
                // column scales are read right after it. The conversion phase builds both a
                // MAP-based map and a TPS-based map from the same grid.
                defasagemIgnicao = reader.ReadShorts(NumLinhasDefasagemIgnicao, NumColunasDefasagemIgnicao, DefasagemIgnicaoFieldPath);
                escalaRpmDefasagem = reader.ReadUshorts(NumLinhasDefasagemIgnicao, EscalaRpmDefasagemFieldPath);
                escalaTpsDefasagem = reader.ReadUshorts(NumColunasDefasagemIgnicao, EscalaTpsDefasagemFieldPath);
                escalaMapDefasagem = reader.ReadShorts(NumColunasDefasagemIgnicao, EscalaMapDefasagemFieldPath);
                nitroTemperaturaMinima = reader.ReadByte(NitroTemperaturaMinimaFieldPath);
                nitroPressaoMinima = reader.ReadByte(NitroPressaoMinimaFieldPath);
                // Before 6.0.0-alfa the two-step nitro percentage is stored here, and one byte
                // follows the correction grid. Newer layouts have neither here and read the
                // percentage later, so the older layout is two bytes longer at this point.
                if (versao < "6.0.0-alfa")
                {
                    porcentagemNitroTwoStep = reader.ReadByte(PorcentagemNitroTwoStepFieldPath);
                }
                correcaoNitroInjecao = reader.ReadBytes(NumLinhasCorrecaoNitroInjecao, NumColunasCorrecaoNitroInjecao, CorrecaoNitroInjecaoFieldPath);
                if (versao < "6.0.0-alfa")
                {
                    reader.SkipBytes(1);
                }
                escalaCorrecaoNitroRpm = reader.ReadUshorts(NumLinhasCorrecaoNitroInjecao, EscalaCorrecaoNitroRpmFieldPath);
                escalaCorrecaoNitroCarga = reader.ReadUshorts(NumColunasCorrecaoNitroInjecao, EscalaCorrecaoNitroCargaFieldPath);
                delayNitro = reader.ReadByte(DelayNitroFieldPath);
                reader.SkipBytes(1);
                diametroRodaTracao = reader.ReadUInt16(DiametroRodaTracaoFieldPath);
                painelConectado = reader.ReadByte(PainelConectadoFieldPath);
                sensibilidadeSensorRotacao = reader.ReadByte(SensibilidadeSensorRotacaoFieldPath);
                pressaoMaximaEntradas = reader.ReadBytes(NumEntradas, PressaoMaximaEntradasFieldPath);
                limitadorRotacaoBurnout = reader.ReadUInt16(LimitadorRotacaoBurnoutFieldPath);
                frequenciaNitroPwm = reader.ReadByte(FrequenciaNitroPwmFieldPath);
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
                rotacoesEstagiosShift = reader.ReadUshorts(NumEstagiosShift, RotacoesEstagiosShiftFieldPath);
                pulsosRodaTracao = reader.ReadByte(PulsosRodaTracaoFieldPath);
                reader.SkipBytes(1);
                // In layouts older than 6.0.0-alfa the three-step block and the post-two-step
                // values are read here. Newer layouts read the three-step block after the sonda
                // correction ids, with a wider post-two-step correction.
                if (versao < "6.0.0-alfa")
                {
                    threeStepRpm = reader.ReadUInt16(ThreeStepRpmFieldPath);
                    threeStepPonto = reader.ReadInt16(ThreeStepPontoFieldPath);
                    threeStepCorrecaoInjecao = reader.ReadSByte(ThreeStepCorrecaoInjecaoFieldPath);
                    reader.SkipBytes(1);
                    threeStepPressaoAlvo = reader.ReadInt16(ThreeStepPressaoAlvoFieldPath);
                    posTwoStepCorrecaoInjecaoLegado = reader.ReadSByte(PosTwoStepCorrecaoInjecaoFieldPath);
                    posTwoStepTempo = reader.ReadByte(PosTwoStepTempoFieldPath);
                }
                tabelasSensores = reader.ReadShorts(NumTabelasSensoresTemperatura, NumLinhasTabelaSensorTemperatura, NumColunasTabelaSensorTemperatura, TabelasSensoresTemperaturaFieldPath);
                pullUp = reader.ReadUInt16(PullUpFieldPath);
                correcoesIndividuaisSonda = reader.ReadBytes(8, CorrecoesIndividuaisSondaFieldPath);
                if (versao < VersaoInjecaoRapidaV2)
                {
                    tempoInjecaoRapida = reader.ReadByte(TempoInjecaoRapidaFieldPath);
                    variacaoCargaRapida = reader.ReadByte(VariacaoCargaRapidaFieldPath);
                }
                // Each input name is read as 8 bytes. CreatePath adds the input index to the field
                // path so each name gets its own path.
                for (int i = 0; i < NumEntradas; i++)
                {
                    nomesEntradas[i] = reader.ReadString(8, reader.CreatePath(NomesEntradasFieldPath, i));
                }
                if (versao < "6.0.0-alfa")
                {
                    desligaMotorAposTwoStep = reader.ReadByte(DesligaMotorAposTwoStepPath);
                    reader.SkipBytes(1);
                }
                pulsoInjecaoMax = reader.ReadUInt16(PulsoInjecaoMaxPath);
                pulsoInjecaoMin = reader.ReadUInt16(PulsoInjecaoMinPath);
                pulsoAlivioMax = reader.ReadUInt16(PulsoAlivioMaxPath);
                pulsoAlivioMin = reader.ReadUInt16(PulsoAlivioMinPath);
                // The datalogger targets and frequencies are two parallel arrays of
                // NumConfigCanaisDatalogger bytes each. They are combined channel by channel at
                // the end of conversion.
                medidores = reader.ReadBytes(NumConfigCanaisDatalogger, MedidoresPath);
                frequencias = reader.ReadBytes(NumConfigCanaisDatalogger, FrequenciasPath);
                tensaoRefRpmAlta = reader.ReadByte(TensaoRefRpmAltaFieldPath);
                if (versao < VersaoInjecaoRapidaV2)
                {
                    reader.SkipBytes(1);
                    injecaoRapidaRotacaoIntermediaria = reader.ReadUInt16(InjecaoRapidaRotacaoIntermediariaPath);
                    injecaoRapidaPulsoIntermediario = reader.ReadByte(InjecaoRapidaPulsoIntermediarioPath);
                }
                porcentagemNitroMarchas = reader.ReadBytes(NumMarchas, PorcentagemNitroMarchasFieldPath);
                configuracoes5 = reader.ReadByte(Configuracoes5FieldPath);
                acionamentoMAP = reader.ReadByte(AcionamentoMAPFieldPath);
                saidaTemporizadaOption = reader.ReadByte(SaidaTemporizadaOptionFieldPath);
                saidaTemporizadaDelay = reader.ReadByte(SaidaTemporizadaDelayFieldPath);
                saidaTemporizadaDuracao = reader.ReadByte(SaidaTemporizadaDuracaoFieldPath);
                correcaoInjecaoLimitador = reader.ReadSByte(CorrecaoInjecaoLimitadorFieldPath);
                correcaoInjecaoCorteArrancada = reader.ReadSByte(CorrecaoInjecaoCorteArrancadaFieldPath);
                correcaoSondaIds = reader.ReadBytes(8, CorrecaoSondaIdsFieldPath);
                checkControlPressaoMinimaOleoSRpm = reader.ReadByte(CheckControlPressaoMinimaOleoSRpmFieldPath);
                reader.SkipBytes(1);
                // From 6.0.0-alfa on, the three-step, two-step, post-two-step and corte arrancada
                // settings are grouped here. The separate one-byte skips keep the 16-bit fields at
                // the offsets the layout expects.
                if (versao >= "6.0.0-alfa")
                {
                    threeStepRpm = reader.ReadUInt16(ThreeStepRpmFieldPath);
                    threeStepPonto = reader.ReadInt16(ThreeStepPontoFieldPath);
                    threeStepCorrecaoInjecao = reader.ReadSByte(ThreeStepCorrecaoInjecaoFieldPath);
                    reader.SkipBytes(1);
                    threeStepPressaoAlvo = reader.ReadInt16(ThreeStepPressaoAlvoFieldPath);
                    porcentagemNitroTwoStep = reader.ReadByte(PorcentagemNitroTwoStepFieldPath);
                    reader.SkipBytes(1);
                    rpmInicialTwoStep = reader.ReadUInt16(RpmInicialTwoStepFieldPath);
                    posTwoStepTempo = reader.ReadByte(PosTwoStepTempoFieldPath);
                    reader.SkipBytes(1);
                    posTwoStepCorrecaoInjecao = reader.ReadInt16(PosTwoStepCorrecaoInjecaoFieldPath);
                    corteArrancadaTps = reader.ReadByte(CorteArrancadaTpsFieldPath);
                    desligaMotorAposTwoStep = reader.ReadByte(DesligaMotorAposTwoStepPath);
                    corteArrancadaRpmInicial = reader.ReadUInt16(PosTwoStepRpmInicialFieldPath);
                    corteArrancadaPonto = reader.ReadInt16(CorteArrancadaPontoFieldPath);
                    corteArrancadaEnriquecimento = reader.ReadSByte(CorteArrancadaEnriquecimentoFieldPath);
                    reader.SkipBytes(1);
                    corteArrancadaRpmCorrecao = reader.ReadUInt16(CorteArrancadaRpmCorrecaoFieldPath);
                    // Each corte arrancada stage takes 10 bytes: four 16-bit values and two signed
                    // bytes. The paths are built with a 1-based number, so i = 0 produces
                    // "CorteArrancadaTempoEstagio1FieldPath".
                    for (int i = 0; i < NumEstagiosCorteArrancadaRpm; i++)
                    {
                        int j = i + 1;
                        corteArrancadaTempoEstagio[i] = reader.ReadUInt16($"CorteArrancadaTempoEstagio{j}FieldPath");
                        corteArrancadaRpmEstagio[i] = reader.ReadUInt16($"CorteArrancadaRPMEstagio{j}FieldPath");
                        corteArrancadaRpmAntesEstagio[i] = reader.ReadUInt16($"CorteArrancadaRpmAntesEstagio{j}FieldPath");
                        corteArrancadaPontoEstagio[i] = reader.ReadInt16($"CorteArrancadaPontoEstagio{j}FieldPath");
                        corteArrancadaEnriquecimentoEstagio[i] = reader.ReadSByte($"CorteArrancadaEnriquecimentoEstagio{j}FieldPath");
                        corteArrancadaPorcentagemCorteEstagio[i] = reader.ReadSByte($"CorteArrancadaPorcentagemCorteEstagio{j}FieldPath");
                    }
                    // The corte arrancada cut percentage and sonda target exist only when the
                    // version is also at least VersaoInjecaoRapidaV2. Otherwise they keep 100 and
                    // the model's default sonda target.
                    if (versao >= VersaoInjecaoRapidaV2)
                    {
                        corteArrancadaPorcentagemCorte = reader.ReadByte(CorteArrancadaPorcentagemCorteFieldPath);
                        reader.SkipBytes(1);
                        corteArrancadaSondaAlvo = reader.ReadUInt16(CorteArrancadaSondaAlvoFieldPath);
                    }
                }
                debitoRpmMaximo = reader.ReadUInt16(DebitoRpmMaximoFieldPath);
                debitoVariacaoCarga = reader.ReadByte(DebitoVariacaoCargaFieldPath);
                debitoPorcentagem = reader.ReadByte(DebitoPorcentagemFieldPath);
                debitoTempo = reader.ReadByte(DebitoTempoFieldPath);
                reader.SkipBytes(1);
                // Layouts before 6.0.0-beta.28 have two more bytes here, which are skipped after
                // the single skip above.
                if (versao < "6.0.0-beta.28")
                {
                    reader.SkipBytes(0x2);
                }
                marchaLentaRpmArCondicionado = reader.ReadUInt16(MarchaLentaRpmArCondicionadoFieldPath);
                marchaLentaTemperaturaFrio = reader.ReadInt16(MarchaLentaTemperaturaFrioFieldPath);
                marchaLentaTemperaturaQuente = reader.ReadInt16(MarchaLentaTemperaturaQuenteFieldPath);
                preCorteLimitadorRpm = reader.ReadUInt16(PreCorteLimitadorRpmFieldPath);
                preCorteLimitadorTempo = reader.ReadByte(PreCorteLimitadorTempoFieldPath);
                reader.SkipBytes(1);
                ebcFreioTempo = reader.ReadUInt16(EbcFreioTempoFieldPath);
                motorPassoPosicaoInicial = reader.ReadByte(MotorPassoPosicaoInicialFieldPath);
                antiLagTpsAtivacao = reader.ReadByte(AntiLagTpsAtivacaoFieldPath);
                // From 6.0.0-beta.28 on, each speed-control stage is read as 10 bytes: four 16-bit
                // values and two signed bytes. The paths are numbered from 1, as in the corte
                // arrancada loop.
                if (versao >= "6.0.0-beta.28")
                {
                    for( int i = 0; i < NumEstagiosControleVelocidade; i++ )
                    {
                        int j = i + 1;
                        controleVelocidadeVelocidade[i] = reader.ReadUInt16($"ControleVelocidadeVelocidade{j}FieldPath");
                        controleVelocidadeTempo[i] = reader.ReadUInt16($"ControleVelocidadeTempo{j}FieldPath");
                        controleVelocidadePonto[i] = reader.ReadInt16($"ControleVelocidadePonto{j}FieldPath");
                        controleVelocidadeVelocidadeAntes[i] = reader.ReadUInt16($"ControleVelocidadeVelocAntes{j}FieldPath");
                        controleVelocidadePorcentagemCorte[i] = reader.ReadSByte($"ControleVelocidadePorcentCorte{j}FieldPath");
                        controleVelocidadeCorrecao[i] = reader.ReadSByte($"ControleVelocidadeCorrecao{j}FieldPath");
                    }
                }
                else
                {
                    // Older layouts have no speed-control stages. Each stage is set to zero except
                    // the cut percentage, which is set to 100 instead of the array's zero default.
                    for (int i = 0; i < NumEstagiosControleVelocidade; i++ )
                    {
                        controleVelocidadeVelocidade[i] = 0;
                        controleVelocidadeTempo[i] = 0;
                        controleVelocidadePonto[i] = 0;
                        controleVelocidadeVelocidadeAntes[i] = 0;
                        controleVelocidadePorcentagemCorte[i] = 100;
                        controleVelocidadeCorrecao[i] = 0;
                    }
                }
                // The throttle PID gains and the corte aquecimento sonda target are read for every
                // version. They directly follow the anti-lag TPS byte.
                borboletaKp = reader.ReadUInt16(BorboletaKpFieldPath);
                borboletaKi = reader.ReadUInt16(BorboletaKiFieldPath);
                borboletaKd = reader.ReadUInt16(BorboletaKdFieldPath);
                corteAquecimentoSondaAlvo = reader.ReadUInt16(CorteAquecimentoSondaAlvoFieldPath);
                // The V2 injeção rápida block stores a cold set and then a hot set. Each set has a
                // temperature, two pulses, two rpm values and a hold time, and skips keep the
                // 16-bit values in place. Older records leave all of these at their defaults.
                if (versao >= VersaoInjecaoRapidaV2)
                {
                    injecaoRapidaV2VariacaoTPS = reader.ReadByte(InjecaoRapidaV2VariacaoTPSFieldPath);
                    injecaoRapidaV2TPSPulsoMaximo = reader.ReadByte(InjecaoRapidaV2TPSPulsoMaximoFieldPath);
                    injecaoRapidaV2TemperaturaFrio = reader.ReadByte(InjecaoRapidaV2TemperaturaFrioFieldPath);
                    reader.SkipBytes(1);
                    injecaoRapidaV2PulsoInicialFrio = reader.ReadUInt16(InjecaoRapidaV2PulsoInicialFrioFieldPath);
                    injecaoRapidaV2PulsoIntermediarioFrio = reader.ReadUInt16(InjecaoRapidaV2PulsoIntermediarioFrioFieldPath);
                    injecaoRapidaV2RotacaoIntermediariaFrio = reader.ReadUInt16(InjecaoRapidaV2RotacaoIntermediariaFrioFieldPath);
                    injecaoRapidaV2RotacaoMaximaFrio = reader.ReadUInt16(InjecaoRapidaV2RotacaoMaximaFrioFieldPath);
                    injecaoRapidaV2ManterPorFrio = reader.ReadByte(InjecaoRapidaV2ManterPorFrioFieldPath);
                    reader.SkipBytes(1);
                    injecaoRapidaV2TemperaturaQuente = reader.ReadByte(InjecaoRapidaV2TemperaturaQuenteFieldPath);
                    reader.SkipBytes(1);
                    injecaoRapidaV2PulsoInicialQuente = reader.ReadUInt16(InjecaoRapidaV2PulsoInicialQuenteFieldPath);
                    injecaoRapidaV2PulsoIntermediarioQuente = reader.ReadUInt16(InjecaoRapidaV2PulsoIntermediarioQuenteFieldPath);
                    injecaoRapidaV2RotacaoIntermediariaQuente = reader.ReadUInt16(InjecaoRapidaV2RotacaoIntermediariaQuenteFieldPath);
                    injecaoRapidaV2RotacaoMaximaQuente = reader.ReadUInt16(InjecaoRapidaV2RotacaoMaximaQuenteFieldPath);
                    injecaoRapidaV2ManterPorQuente = reader.ReadByte(InjecaoRapidaV2ManterPorQuenteFieldPath);
                }
                // Traction speed factor fields exist from VersaoFatorVelocidade. Otherwise the
                // factor stays 1 and the factor speed 200 in model units.
                if (versao >= VersaoFatorVelocidade)
                {
                    reader.SkipBytes(1);
                    fatorVelocidadeTracao = reader.ReadByte(FatorVelocidadeTracaoFieldPath);
                    reader.SkipBytes(1);
                    velocidadeFatorRodaTracao = reader.ReadUInt16(AlvoVelocidadeTracaoFieldPath);
                }
                // Two blocks use the same 6.1.0-beta.5 test, one after the other: first the timed
                // output targets, then the six alarm delays. Older records keep the defaults such
                // as 3, 0.1, 0.5 and 5 in model units.
                if (versao >= "6.1.0-beta.5")
                {
                    saidaTemporizadaAlvoTps = reader.ReadUInt16(SaidaTemporizadaAlvoTpsFieldPath);
                    saidaTemporizadaAlvoMap = reader.ReadInt16(SaidaTemporizadaAlvoMapFieldPath);
                    saidaTemporizadaAlvoTempo = reader.ReadByte(SaidaTemporizadaAlvoTempoFieldPath);
                }
                if (versao >= "6.1.0-beta.5")
                {
                    delayAlarmeOleoRpmMin = reader.ReadByte(DelayAlarmeOleoRpmMinFieldPath);
                    delayAlarmeOleo = reader.ReadByte(DelayAlarmeOleoFieldPath);
                    delayAlarmeOleoPartida = reader.ReadByte(DelayAlarmeOleoPartidaFieldPath);
                    delayAlarmeComb = reader.ReadByte(DelayAlarmeCombFieldPath);
                    delayAlarmeTempMotor = reader.ReadByte(DelayAlarmeTempMotorFieldPath);
                    delayAlarmePressaoTurbo = reader.ReadByte(DelayAlarmePressaoTurboFieldPath);
                }
                // Each of the following version gates adds fields at the end of the previous
                // layout. The checks must stay in this order because the bytes for a newer feature
                // follow those of every older one.
                if (versao >= VersaoEstagioEgsEbc)
                {
                    estagioEgsEbc = reader.ReadBytes(NumEstagiosEbc, EstagioEgsEbcFieldPath);
                }
                if (versao >= VersaoControleVelocidadeModo)
                {
                    controleVelocidadeModo = reader.ReadByte(ControleVelocidadeModoFieldPath);
                }
                if (versao >= VersaoCorrecaoSondaMaxRetira)
                {
                    injecaoSondaMaxRetira = reader.ReadUInt16(InjecaoCorrecaoSondaMaxRetiraFieldPath);
                }
                if (versao >= VersaoAcionamentoParaquedasV2)
                {
                    parAquedasAlvoTps = reader.ReadUInt16(ParaquedasAlvoTpsFieldPath);
                    parAquedasAlvoMap = reader.ReadInt16(ParaquedasAlvoMapFieldPath);
                    parAquedasAlvoTempo = reader.ReadByte(ParaquedasAlvoTempoFieldPath);
                    parAquedasDuracao = reader.ReadByte(ParaquedasDuracaoFieldPath);
                }
                if (versao >= VersaoCorteSegurancaV2)
                {
                    corteSegurancaAlvoTps = reader.ReadUInt16(CorteSegurancaAlvoTpsFieldPath);
                    corteSegurancaAlvoMap = reader.ReadInt16(CorteSegurancaAlvoMapFieldPath);
                    corteSegurancaAlvoTempo = reader.ReadByte(CorteSegurancaAlvoTempoFieldPath);
                }
                // The two-step ignition map brings its own rpm and MAP scales, read before the
                // grid. Older records leave the scales and grid as zero-filled arrays.
                if (versao >= VersaoMapaPonto2Step)
                {
                    reader.SkipBytes(1);
                    mapaPonto2StepEscalaRpm = reader.ReadUshorts(NumLinhasMapaPonto2Step, MapaPonto2StepEscalaRpmFieldPath);
                    mapaPonto2StepEscalaMap = reader.ReadShorts(NumColunasMapaPonto2Step, MapaPonto2StepEscalaMapFieldPath);
                    mapaPonto2Step = reader.ReadShorts(NumLinhasMapaPonto2Step, NumColunasMapaPonto2Step, MapaPonto2StepFieldPath);
                }
                // The throttle targets for two-step, rotation control, speed control and EGS are
                // read as one ushort or one array per stage. The array lengths match the stage
                // counts of those features.
                if(versao >= VersaoControleTracaoBE)
                {
                    aberturaBE2Step = reader.ReadUInt16(AberturaBE2StepFieldPath);
                    aberturaBECtrlRotacao = reader.ReadUshorts(NumEstagiosCorteArrancadaRpm, AberturaBECtrlRotacaoFieldPath);
                    fechamentoBECtrlVel = reader.ReadUshorts(NumEstagiosControleVelocidade, FechamentoBECtrlVelFieldPath);
                    posicaoBEEgs = reader.ReadUshorts(NumEstagiosEgs, PosicaoBEEgsFieldPath);
                }
                if(versao >= VersaoStartStop)
                {
                    tempoStartStop = reader.ReadByte(TempoStartStopFieldPath);
                }
                // From 7.2.0-alpha on, 3 bytes are skipped before the 32-bit configuracoes6. The
                // same version test then guards the brake control fields in the next block.
                if( versao >= "7.2.0-alpha" )
                {
                    reader.SkipBytes(3);
                    configuracoes6 = reader.ReadUInt32(Configuracoes6FieldPath);
                    ctrlAlinhamentoFreq = reader.ReadUInt16(CtrlAlinhamentoFreqFieldPath);
                    ctrlAlinhamentoIntensidade = reader.ReadUInt16(CtrlAlinhamentoIntensidadeFieldPath);
                    ctrlAlinhamentoTempoSaida = reader.ReadByte(CtrlAlinhamentoTempoSaidaFieldPath);
                    ctrlAlinhamentoTentativasAdicional = reader.ReadByte(CtrlAlinhamentoTentativasAdicionalFieldPath);
                    ctrlAlinhamentoIntensidadeAdicional = reader.ReadUInt16(CtrlAlinhamentoIntensidadeAdicionalFieldPath);
                }
                if( versao >= "7.2.0-alpha" )
                {
                    ctrlFreioAlvoBurnout = reader.ReadInt16(CtrlFreioAlvoBurnoutFieldPath);
                    ctrlFreioAlvoTwoStep = reader.ReadInt16(CtrlFreioAlvoTwoStepFieldPath);
                    ctrlFreioFrequencia = reader.ReadUInt16(CtrlFreioFrequenciaFieldPath);
                    ctrlFreioIntensidade = reader.ReadByte(CtrlFreioIntensidadeFieldPath);
                }
                // For each input the record holds a sensor id, a 2 by 2 voltage-pressure table and
                // a filter. They are indexed by input in the same order as the other per-input
                // arrays.
                if( versao >= VersaoPressaoExternosAvancados )
                {
                    reader.SkipBytes(1);
                    sensorExterno = reader.ReadBytes(NumEntradas, SensorExternoFieldPath);
                    tabelaRelTensaoPressao = reader.ReadShorts(NumEntradas, 2, 2, TabelaRelTensaoPressaoFieldPath);
                    filtroEntradas = reader.ReadUshorts(NumEntradas, FiltroEntradasFieldPath);
                }
                // The edge and trigger voltage fields need at least 7.2.0-beta.5.alpha. The EGS
                // corrections below need a strictly greater version, so a module exactly at that
                // version reads only the first block.
                if( versao >= "7.2.0-beta.5.alpha" )
                {
                    bordaEntrada = reader.ReadUInt16(BordaEntradaFieldPath);
                    entradaTensaoDisparo = reader.ReadBytes(NumEntradas, EntradaTensaoDisparoFieldPath);
                }
                if( versao > "7.2.0-beta.5.alpha" )
                {
                    // Each EGS stage takes 6 bytes: correction, sonda target correction, time and
                    // one skipped byte. CreatePath tags every value with its stage index.
                    for( int i = 0; i < NumEstagiosEgs; ++i )
                    {
                        correcaoInjecaoEgs[i] = reader.ReadInt16(reader.CreatePath(CorrecaoInjecaoEgsFieldPath, i));
                        correcaoAlvoSondaEgs[i] = reader.ReadInt16(reader.CreatePath(CorrecaoAlvoSondaEgsFieldPath, i));
                        tempoCorrecaoEgs[i] = reader.ReadByte(reader.CreatePath(TempoCorrecaoEgsFieldPath, i));
                        reader.SkipBytes(1);
                    }
                }
                if( versao > VersaoMotorPassoAvancado )
                {
                    motorPassoAbrirAC = reader.ReadByte(MotorPassoAbrirACFieldPath);
                    motorPassoAbrirTpsAlto = reader.ReadByte(MotorPassoAbrirTpsAltoFieldPath);
                    motorPassoAbrirFrio = reader.ReadByte(MotorPassoAbrirFrioFieldPath);
                }
                if( versao > "7.2.0-beta.6.alpha" )
                {
                    reader.SkipBytes(1);
                    puntaTacoTps = reader.ReadUInt16(PuntaTacoTpsFieldPath);
                    puntaTacoDuracao = reader.ReadByte(PuntaTacoDuracaoFieldPath);
                    reader.SkipBytes(1);
                    puntaTacoRpmMinimo = reader.ReadUInt16(PuntaTacoRpmMinimoFieldPath);
                    puntaTacoDelayTrocaMarcha = reader.ReadByte(PuntaTacoDelayTrocaMarchaFieldPath);
                    puntaTacoDuracaoTrocaMarcha = reader.ReadByte(PuntaTacoDuracaoTrocaMarchaFieldPath);
                }
                // Extra EGS stages, two extra traction-control stages and per-stage extra
                // corrections are read here. The arrays are allocated only in this branch, which
                // is why they stay null for older versions.
                if( versao > VersaoEstagiosExtrasEgs )
                {
                    egsTempoCorteExtra = reader.ReadUshorts(NumEstagiosExtrasEgs, EgsTempoCorteExtraFieldPath);
                    egsTempoRearmeExtra = reader.ReadUshorts(NumEstagiosExtrasEgs, EgsTempoRearmeExtraFieldPath);
                    egsRotacaoRearmeExtra = reader.ReadUshorts(NumEstagiosExtrasEgs, EgsRotacaoRearmeExtraFieldPath);
                    controleTracaoPontoExtra = reader.ReadShorts(2, ControleTracaoPontoExtraFieldPath);
                    controleTracaoTempoExtra = reader.ReadBytes(2, ControleTracaoTempoExtraFieldPath);
                    egsFechamentoExtra = reader.ReadUshorts(NumEstagiosExtrasEgs, FechamentoEgsExtraFieldPath);
                    correcaoInjecaoEgsExtra = new short[NumEstagiosExtrasEgs];
                    correcaoAlvoSondaEgsExtra = new short[NumEstagiosExtrasEgs];
                    tempoCorrecaoEgsExtra = new byte[NumEstagiosExtrasEgs];
                    for (int i = 0; i < NumEstagiosExtrasEgs; ++i)
                    {
                        // The extra stage paths continue the index after the regular stages. Extra
                        // stage 0 is tagged with index NumEstagiosEgs, right after the last
                        // regular stage.
                        correcaoInjecaoEgsExtra[i] = reader.ReadInt16(reader.CreatePath(CorrecaoInjecaoEgsFieldPath, NumEstagiosEgs + i));
                        correcaoAlvoSondaEgsExtra[i] = reader.ReadInt16(reader.CreatePath(CorrecaoAlvoSondaEgsFieldPath, NumEstagiosEgs + i));
                        tempoCorrecaoEgsExtra[i] = reader.ReadByte(reader.CreatePath(TempoCorrecaoEgsFieldPath, NumEstagiosEgs + i));
                        reader.SkipBytes(1);
                    }
                }
                // Three separate blocks share the 7.4.0-alpha test: phase tooth windows, extra
                // gear ratios and the back-pressure map. They follow one another in the record and
                // must be read in this order.
                if( versao > "7.4.0-alpha" )
                {
                    faseDenteInicial = reader.ReadByte(FaseDenteInicialFieldPath);
                    faseDenteFinal = reader.ReadByte(FaseDenteFinalFieldPath);
                    fase2DenteInicial = reader.ReadByte(Fase2DenteInicialFieldPath);
                    fase2DenteFinal = reader.ReadByte(Fase2DenteFinalFieldPath);
                }
                if( versao > "7.4.0-alpha" )
                {
                    relacaoMarchasExtras = reader.ReadUshorts(RelacoesMarchasExtrasLength, RelacoesMarchasExtrasFieldPath);
                }
                if( versao > "7.4.0-alpha" )
                {
                    contraPressaoAlvos = reader.ReadUshorts(NumLinhasMapaContraPressao, NumColunasMapaContraPressao, ContraPressaoAlvosFieldPath);
                    contraPressaoEscalaRpm = reader.ReadUshorts(NumLinhasMapaContraPressao, ContraPressaoEscalaRpmFieldPath);
                    contraPressaoEscalaMap = reader.ReadUshorts(NumColunasMapaContraPressao, ContraPressaoEscalaMapFieldPath);
                    contraPressaoMaximoCorrecao = reader.ReadUInt16(ContraPressaoMaximoCorrecaoFieldPath);
                    contraPressaoTempoCorrecao = reader.ReadByte(ContraPressaoTempoCorrecaoFieldPath);
                }
                // Later fields are gated by 7.5.0-alpha, 7.6.0-alpha and named version constants,
                // in record order rather than version order. A 7.5.0-alpha block can therefore
                // appear after a 7.6.0-alpha one.
                if( versao > "7.5.0-alpha" )
                {
                    reader.SkipBytes(1);
                    sondaModelo = reader.ReadByte(SondaModeloFieldPath);
                }
                if( versao > "7.5.0-alpha" )
                {
                    filtroRpmBaixo = reader.ReadByte(FiltroRpmBaixoFieldPath);
                    filtroRpmAlto = reader.ReadByte(FiltroRpmAltoFieldPath);
                }
                if( versao > "7.6.0-alpha" )
                {
                    auxPartidaTemperaturaFrio = reader.ReadByte(AuxPartidaTemperaturaFrioFieldPath);
                    auxPartidaTemperaturaQuente = reader.ReadByte(AuxPartidaTemperaturaQuenteFieldPath);
                    auxPartidaTempoFrio = reader.ReadByte(AuxPartidaTempoFrioFieldPath);
                    auxPartidaTempoQuente = reader.ReadByte(AuxPartidaTempoQuenteFieldPath);
                }
                if( versao > "7.6.0-alpha" )
                {
                    primeiroPulsoPartidaQuente = reader.ReadByte(PrimeiroPulsoPartidaQuenteFieldPath);
                }
                if( versao > VersaoMPEnriquecimento )
                {
                    enriquecimentoMotorPasso = reader.ReadByte(MotorPassoEnriquecimentoFieldPath);
                }
                if( versao > VersaoSaidaTemporizadaAcionamentoInvertido )
                {
                    reader.SkipBytes(1);
                    saidaTemporizadaDelayV3 = reader.ReadUInt16(SaidaTemporizadaDelayV3FieldPath);
                }
                if( versao > VersaoAtuadorFordV8 )
                {
                    atuadorFordTps = reader.ReadByte(TpsAtuadorFordRacingFieldPath);
                    reader.SkipBytes(1);
                    atuadorFordRpm = reader.ReadUInt16(RpmAtuadorFordRacingFieldPath);
                }
                if( versao > "7.5.0-alpha" )
                {
                    sondaAlvoLimite = reader.ReadUInt16(SondaAlvoLimiteFieldPath);
                    sondaAlvoLimiteTemperatura = reader.ReadByte(SondaAlvoLimiteTemperaturaFieldPath);
                }
                if( versao > "7.5.0-alpha" )
                {
                    reader.SkipBytes(1);
                    atrasoPonto = reader.ReadInt16(AtrasoPontoFieldPath);
                    rotacaoAcima = reader.ReadUInt16(RotacaoAcimaFieldPath);
                }
                if( versao > "7.6.0-alpha" )
                {
                    burnOutPorcentagemCorte = reader.ReadByte(BurnOutPorcentagemCorteFieldPath);
                }
                // Whatever follows the last known field is kept as raw bytes. A record written by
                // newer firmware keeps its unknown tail in mod.Extra instead of losing it.
                extra = reader.ReadToEnd();
            }
            catch (Exception) {
            }
            // Conversion starts at 50 percent whether reading finished or stopped early. After
            // this point the raw locals are only read, never changed, except lentaFrioRpmBe.
            NotifyProgress(progress, progressFactory, 50);
            // The main rpm row scale and the TPS, MAP and temperature column scales are converted
            // once. They are shared by the ignition, injection, correction and sonda maps below.
            var linhasRotacao = ConvertLinhasRotacao(rpmLinhas);
            var colunasTps = ConvertColunasTps(tpsColunas);
            var colunasMapa = ConvertColunasMap(mapColunas);
            var colunasTemperatura = ConvertColunasTemperatura(temperaturaColunas);
            // The battery columns are built without any data read from the record. Null is passed
            // in their place.
            var colunasBateria = ConvertColunasBateria(null);
            // The idle ignition map uses a generated rpm scale rather than one from the record.
            // Column n is n * 200 + 400, giving 400, 600, 800 and so on.
            var linhasLenta = Enumerable.Range(0, NumColunasLenta).Select(n => new RPM((ushort)(n * 200 + 400))).ToList();
            // The name is cleaned before it reaches the model's constructor. Whatever
            // NomesReplaceRegex matches is removed and the rest is trimmed.
            nome = NomesReplaceRegex.Replace(nome, "").Trim();
            var mod = new Model.SFI(nome);
            mod.VersaoModulo = versao;
            mod.Modulo = modulo;
            // Ignicao
            mod.MapaPontoTPS = ConvertToMapaIgnicao<TPS, RPM>(linhasRotacao, colunasTps, pontoTps);
            // The overloads without a row scale build correction maps from a column scale and a
            // one-dimensional array. For example, the TPS correction uses colunasTps with
            // correcaoTps.
            mod.MapaPontoMAP = ConvertToMapaIgnicao<MAP, RPM>(linhasRotacao, colunasMapa, pontoMap);
            mod.CorrecaoPontoTPS = ConvertToMapaIgnicao<TPS, RPM>(colunasTps, correcaoTps);
            mod.CorrecaoPontoMAP = ConvertToMapaIgnicao<MAP, RPM>(colunasMapa, correcaoMap);
            mod.MapaPontoTemperaturaMotor = ConvertToMapaIgnicao<Temperatura, RPM>(colunasTemperatura, pontoMotorPartida);
            mod.MapaPontoTemperaturaAr = ConvertToMapaIgnicao<Temperatura, RPM>(colunasTemperatura, pontoArPartida);
            NotifyProgress(progress, progressFactory, 55);
            // Injecao
            mod.MapaInjecaoTPSCollection.Add(ConvertToMapaInjecao<TPS, RPM>(linhasRotacao, colunasTps, injecaoTps1));
            // For both TPS and MAP, maps 1 and 2 go through ConvertToMapaInjecao and maps 3 and 4
            // through ConvertToMapaInjecaoPwm. The order of Add calls therefore decides which
            // collection slot holds a PWM map.
            mod.MapaInjecaoTPSCollection.Add(ConvertToMapaInjecao<TPS, RPM>(linhasRotacao, colunasTps, injecaoTps2));
            mod.MapaInjecaoTPSCollection.Add(ConvertToMapaInjecaoPwm<TPS, RPM>(linhasRotacao, colunasTps, injecaoTps3));
            mod.MapaInjecaoTPSCollection.Add(ConvertToMapaInjecaoPwm<TPS, RPM>(linhasRotacao, colunasTps, injecaoTps4));
            NotifyProgress(progress, progressFactory, 60);
            mod.MapaInjecaoMAPCollection.Add(ConvertToMapaInjecao<MAP, RPM>(linhasRotacao, colunasMapa, injecaoMap1));
            mod.MapaInjecaoMAPCollection.Add(ConvertToMapaInjecao<MAP, RPM>(linhasRotacao, colunasMapa, injecaoMap2));
            mod.MapaInjecaoMAPCollection.Add(ConvertToMapaInjecaoPwm<MAP, RPM>(linhasRotacao, colunasMapa, injecaoMap3));
            mod.MapaInjecaoMAPCollection.Add(ConvertToMapaInjecaoPwm<MAP, RPM>(linhasRotacao, colunasMapa, injecaoMap4));
            // Two progress reports, 65 and 70, are sent back to back with no work between them.
            NotifyProgress(progress, progressFactory, 65);
            NotifyProgress(progress, progressFactory, 70);
            mod.MapaInjecaoTemperaturaMotor = ConvertToMapaCorrecao<Temperatura, RPM>(colunasTemperatura, injecaoTemperaturaMotor);
            mod.MapaInjecaoTemperaturaAr = ConvertToMapaCorrecao<Temperatura, RPM>(colunasTemperatura, injecaoTemperaturaAr);
            NotifyProgress(progress, progressFactory, 75);
            mod.CorrecaoInjecaoRPM = ConvertToMapaCorrecao<RPM, RPM>(linhasRotacao, injecaoRpm);
            mod.MapaAnguloInjecaoRPM = ConvertToMapaAnguloInjecao<RPM, RPM>(linhasRotacao, injecaoAnguloRpm);
            // The battery correction is the only correction here that takes the version. The
            // generated battery columns come first.
            mod.CorrecaoInjecaoBateria = ConvertToMapaCorrecaoBateria<Bateria, RPM>(colunasBateria, injecaoBateria, versao);
            mod.CorrecaoInjecaoTPS = ConvertToMapaCorrecao<TPS, RPM>(colunasTps, injecaoCorrecaoTps);
            mod.CorrecaoInjecaoMAP = ConvertToMapaCorrecao<MAP, RPM>(colunasMapa, injecaoCorrecaoMap);
            mod.MapaInjecaoPartidaTemperatura = ConvertToMapaInjecao<Temperatura, RPM>(colunasTemperatura, injecaoPartidaTemperatura);
            mod.MapaPontoPartidaTemperatura = ConvertToMapaIgnicao<Temperatura, RPM>(colunasTemperatura, ignicaoPartidaTemperatura);
            // The idle ignition map pairs the generated idle scale with the pontoLenta values.
            // Both have NumColunasLenta entries.
            mod.MapaPontoLenta = ConvertToMapaIgnicao<RPM, RPM>(linhasLenta, pontoLenta);
            NotifyProgress(progress, progressFactory, 80);
            //Sonda
            var convertedInjecaoSonda = ConvertToSondaMatrix(injecaoSonda);
            // The sonda grid is converted once and shared by the TPS and MAP sonda maps. The two
            // maps differ only in their column scale.
            mod.MapaSondaTPS = ConvertToMapaSonda<TPS>(linhasRotacao, colunasTps, convertedInjecaoSonda);
            mod.MapaSondaMAP = ConvertToMapaSonda<MAP>(linhasRotacao, colunasMapa, convertedInjecaoSonda);
            // Both sonda maps get correction limits built from the same two raw values. The first
            // value is always read; the second may still be the default 5.
            var sondaMaxima = new CorrecaoMaximaSonda(injecaoSondaMax);
            var sondaMaximaRetira = new CorrecaoMaximaSonda(injecaoSondaMaxRetira);
            mod.MapaSondaTPS.CorrecaoMaxima = sondaMaxima;
            mod.MapaSondaTPS.CorrecaoMaximaRetira = sondaMaximaRetira;
            mod.MapaSondaMAP.CorrecaoMaxima = sondaMaxima;
            mod.MapaSondaMAP.CorrecaoMaximaRetira = sondaMaximaRetira;
            // The sonda sensor is built from configuration bytes, the sensor model and the target
            // limit values. It is stored on the model and then assigned to both sonda maps.
            mod.SensorSonda = ConvertToSensorSonda(configuracoes, configuracoes2, sondaModelo, sondaAlvoLimiteTemperatura, sondaAlvoLimite);
            var sensorSonda = mod.SensorSonda;
            mod.MapaSondaTPS.SensorSonda = sensorSonda;
            mod.MapaSondaMAP.SensorSonda = sensorSonda;
            NotifyProgress(progress, progressFactory, 85);
            // The temperature unit comes from the application settings at load time, not from the
            // record. Every fan temperature built below is tagged with it.
            var currentTempUnit = InjecaoCompletaSettings.Default.TemperatureUnit;
            var ventilador1 = new EstagioEletroventilador(
                new Temperatura(CoerceTemperaturaEletroventiladorToDecimal(ventilador)) { ValueUnit = currentTempUnit },
                new Temperatura(CoerceTemperaturaEletroventiladorToDecimal(ventinhaDesligar)) { ValueUnit = currentTempUnit })
            {
                // Fan stage 1 takes its air-conditioning setting from configuracoes3. Stage 2
                // takes it from configuracoes4.
                AcionamentoArCondicionado = CoerceAcionamentoArCondEletroV1(configuracoes3)
            };
            var ventilador2 = new EstagioEletroventilador(
                new Temperatura(CoerceTemperaturaEletroventiladorToDecimal(ventilador2Ligar)) { ValueUnit = currentTempUnit },
                new Temperatura(CoerceTemperaturaEletroventiladorToDecimal(ventilador2Desligar)) { ValueUnit = currentTempUnit })
            {
                AcionamentoArCondicionado = CoerceAcionamentoArCondEletroV2(configuracoes4)
            };
            // A new Eletroventilador is created with stage 1 added before stage 2, so list
            // position matches stage number. The enrichment byte is stored as read.
            mod.Eletroventilador = new Eletroventilador();
            mod.Eletroventilador.Estagios.Add(ventilador1);
            mod.Eletroventilador.Estagios.Add(ventilador2);
            mod.Eletroventilador.Enriquecimento = ventinhaEnriquecimento;
            //Marcha Lenta
            mod.ControleMarchaLenta = ConvertToMarchaLenta(motorPassoAbrirPartida, motorPassoAbrirMarchaLenta, motorPassoModoFuncionamento, motorPassoVelocidadeMaxima, marchaLentaPartida, marchaLentaTemperatura, marchaLentaTempo, marchaLentaEnriquecimento, marchaLentaPonto, configuracoes2, tpsMotorPasso, marchaLentaRpmArCondicionado, motorPassoPosicaoInicial, motorPassoAbrirAC, motorPassoAbrirTpsAlto, motorPassoAbrirFrio, enriquecimentoMotorPasso);
            //Injecao Rapida
            mod.InjecaoRapida = ConvertToInjecaoRapida(injecaoRapidaTemperaturaQuente, injecaoRapidaMotorFrio,
                injecaoRapidaPulsoMax, injecaoRapidaPulsoTotal, injecaoRapidaRpmMax, tempoInjecaoRapida, variacaoCargaRapida,
                injecaoRapidaRotacaoIntermediaria, injecaoRapidaPulsoIntermediario);
            // Both injeção rápida models are built for every version. The V1 model takes the V1
            // defaults for V2 records, and V2 takes the V2 defaults for older ones. The two limit
            // temperatures are never read from the record; they stay at the converted value of 0.
            mod.InjecaoRapidaV2 = ConvertToInjecaoRapidaV2(injecaoRapidaV2VariacaoTPS, injecaoRapidaV2TPSPulsoMaximo,
                injecaoRapidaV2TemperaturaFrio, injecaoRapidaV2PulsoInicialFrio, injecaoRapidaV2PulsoIntermediarioFrio,
                injecaoRapidaV2RotacaoIntermediariaFrio, injecaoRapidaV2RotacaoMaximaFrio, injecaoRapidaV2ManterPorFrio,
                injecaoRapidaV2TemperaturaQuente, injecaoRapidaV2PulsoInicialQuente,
                injecaoRapidaV2PulsoIntermediarioQuente, injecaoRapidaV2RotacaoIntermediariaQuente,
                injecaoRapidaV2RotacaoMaximaQuente, injecaoRapidaV2ManterPorQuente, injecaoRapidaV2TemperaturaLimiteFrio, injecaoRapidaV2TemperaturaLimiteQuente);
            //Debito Combustivel
            mod.DebitoCombustivel = ConvertToDebitoCombustivel(debitoRpmMaximo, debitoVariacaoCarga, debitoPorcentagem, debitoTempo);
            //Configuracoes Injecao
            mod.ConfiguracoesInjecao = ConvertToConfiguracoesInjecao(maximaRotacao, pressaoMaximoTurbo, deadTimeInjetores, injecaoTipoMotor,
                configuracoes, injecaoModoInjecao, configuracoes2, configuracoes3, sequenciaInjecaoPrincipalLegado,
                sequenciaInjecaoPrincipal, sequenciaInjecaoSuplementar, selecaoMapaInjecao, configuracoes4,
                rotacaoSemiSequencial, linhasRotacao, selecaoMapaSuplementar, injetorSuplementar);
            //Configuracoes Ignicao
            mod.ConfiguracoesIgnicao = ConvertToConfiguracoesIgnicao(sinalIgnicao, dentesFonica, falhaFonica, alinhamentoRoda, alinhamentoDente,
                offsetDistribuidor, grauJanela, numeroCilindros, dwellIgnicaoInicial, dwellIgnicaoFinal, configuracoes2, faseComando,
                configuracoes, configuracoes4, sequenciaIgnicao, configuracoes3, tensaoRefRpm, tensaoRefFase,
                sensibilidadeSensorRotacao, tensaoRefRpmAlta, faseDenteInicial, faseDenteFinal, fase2DenteInicial,
                fase2DenteFinal, configuracoes5, filtroRpmBaixo, filtroRpmAlto);
            //Corte Desaceleracao
            mod.CorteDesaceleracao = ConvertToCorteDesaceleracao(corteDesaceleracaoRpm, corteDesaceleracaoAtraso);
            //Check Control
            mod.CheckControl = ConvertToCheckControl(checkControlRotacao, checkControlPressao, checkControlTemperatura,
                checkControlBicoAberto, checkControlOleo, checkControlPressaoMinimaOleoSRpm, rotacaoModoSeguranca,
                rotacaoMinimaOleo, pressaoMinimaCombustivel, acaoAlarmePressaoCombustivel, acaoAlarmeMapInterno,
                acaoAlarmeTempMotor, acaoAlarmeBicoAberto, acaoAlarmePressaoOleo, acaoAlarmeFaltaFase,
                acaoAlarmeRotacao, delayAlarmeOleoRpmMin, delayAlarmeOleo, delayAlarmeOleoPartida, delayAlarmeComb,
                delayAlarmeTempMotor, delayAlarmePressaoTurbo);
            //Limitador Rotacao
            mod.LimitadorRotacao = ConvertToLimitadorRotacao(limitadorRotacao, limitadorRotacaoRpm, corteIgnicaoRpm[1], corteIgnicaoPonto[1],
                corteIgnicaoPorcentagem[1], correcaoInjecaoLimitador, preCorteLimitadorRpm, preCorteLimitadorTempo);
            //Three stp
            mod.ThreeStep = ConvertToThreeStep(threeStepRpm, threeStepPonto, threeStepCorrecaoInjecao, threeStepPressaoAlvo);
            //Corte Arrancada
            mod.CorteArrancada = ConvertToCorteArrancada(corteArrancadaRpmInicial, corteArrancadaPonto, corteArrancadaRpmCorrecao,
                corteArrancadaEnriquecimento, corteIgnicaoRpm[0], corteIgnicaoPonto[0], corteIgnicaoPorcentagem[0], porcentagemNitroTwoStep,
                corteArrancadaTps, corteArrancadaPorcentagemCorte, corteArrancadaSondaAlvo, configuracoes5, aberturaBE2Step, rotacaoAcima, atrasoPonto, versao);
            //Controle Rotacao
            mod.ControleRotacao = ConvertToControleRotacao(rpmInicialTwoStep, corteArrancadaTempoEstagioLegado, corteArrancadaTempoEstagio,
                corteArrancadaRpmEstagio, corteArrancadaRpmAntesEstagio, corteArrancadaPontoEstagio, corteArrancadaEnriquecimentoEstagio,
                corteArrancadaPorcentagemCorteEstagio, aberturaBECtrlRotacao, versao);
            // Controle Velocidade
            mod.ControleVelocidade = ConvertToControleVelocidade(controleVelocidadeModo, controleVelocidadeVelocidade, controleVelocidadeTempo, controleVelocidadePonto,
                controleVelocidadeVelocidadeAntes, controleVelocidadePorcentagemCorte, controleVelocidadeCorrecao, fechamentoBECtrlVel, configuracoes5,
                versao);
            // Correcao Pos TwoStep
            mod.CorrecaoAposTwoStep = ConvertToCorrecaoAposTwoStep(posTwoStepTempo, posTwoStepCorrecaoInjecaoLegado, posTwoStepCorrecaoInjecao, versao);
            //Datalogger Config
            mod.DataloggerConfig = ConvertToDataloggerConfig(configuracoes2, dataloggerRpm, configuracoes, versao);
            //Corte Seguranca pos-TwoStep
            mod.CorteSegurancaAposTwoStep = ConvertToCorteSegurancaAposTwoStep(desligaMotorAposTwoStep,
                corteSegurancaAlvoTps, corteSegurancaAlvoMap, corteSegurancaAlvoTempo, configuracoes5);
            //MapaPonto2step
            var linhasMapaPonto2Step = ConvertLinhasRotacao(mapaPonto2StepEscalaRpm);
            // The two-step ignition map converts its own scales with the same helpers as the main
            // maps. For versions without it, the scales are the zero-filled arrays from the
            // declaration.
            var colunasMapaPonto2Step = ConvertColunasMap(mapaPonto2StepEscalaMap);
            mod.MapaPonto2Step = ConvertToMapaIgnicao<MAP, RPM>(linhasMapaPonto2Step, colunasMapaPonto2Step, mapaPonto2Step);
            //AntiLag
            mod.AntiLag = ConvertToAntiLag(configuracoes2, lag2Pressao, lag2Rotacao, lag2Tempo, lag2Ponto, lag2Injecao, antiLagTpsAtivacao);
            //Nitro
            mod.Nitro = ConvertToNitro(nitroPonto, nitroInjecao);
            //Booster
            mod.Booster = ConvertToBooster(boosterModo, boosterPressao1, boosterTempo1, boosterRpm1, boosterPressao2,
                boosterTempo2, boosterRpm2, boosterPressao3, boosterTempo3, boosterRpm3, configuracoes3);
            //Comando Variavel
            mod.ComandoVariavel = ConvertToComandoVariavel(comandoVariavelRpm, comandoVariavelTps, comandoVariavelFrequencia,
                configuracoes4, configuracoes);
            //Controle Tração Ponto
            mod.ControleTracaoPonto = ConvertToControleTracaoPonto(tracaoPontoModo, controleTracaoPonto, controleTracaoTempo,
                tracaoPontoRpm, tracaoTempoTroca, correcaoInjecaoControlePonto, controleTracaoPontoExtra, controleTracaoTempoExtra);
            //Corte Aquecimento
            mod.CorteAquecimento = ConvertToCorteAquecimento(rpmAquecimento, corteAquecimentoPonto, corteAquecimentoRpm,
                corteAquecimentoEnriquecimento, corteAquecimentoTps, corteIgnicaoRpm[2], corteIgnicaoPonto[2],
                corteIgnicaoPorcentagem[2], limitadorRotacaoBurnout, burnOutTwoStepTempo, corteAquecimentoSondaAlvo, burnOutPorcentagemCorte);
            // The after-start correction combines only the time and enrichment bytes read in the
            // check-control area.
            mod.CorrecaoInjecaoAposPartida = ConvertToCorrecaoInjecaoAposPartida(tempoAposPartida, enriquecimentoAposPartida);
            // One quick-adjust entry is added per cylinder column, in order. The byte i selects
            // the first dimension of ajusteRapidoInjecao, and the rpm rows come from
            // linhasRotacao.
            for (byte i = 0; i < NumColunasAjusteRapidoInjecao; i++)
            {
                mod.AjusteRapidoInjecaoCilindro.Add(ConvertToAjusteRapidoInjecaoCilindro(linhasRotacao, i, ajusteRapidoInjecao));
            }
            // The injection total is converted by CoerceAjusteRapido into a decimal correction.
            // The ignition total below goes through CoercePontoIgnicao instead.
            mod.AjusteRapidoInjecaoTotal = new CorrecaoDecimal(CoerceAjusteRapido(ajusteRapidoInjecaoTotal));
            for (byte i = 0; i < NumColunasAjusteRapidoIgnicao; i++)
            {
                mod.AjusteRapidoIgnicaoCilindro.Add(ConvertToAjusteRapidoIgnicaoCilindro(linhasRotacao, i, ajusteRapidoIgnicao));
            }
            mod.AjusteRapidoIgnicaoTotal = new PontoIgnicao(CoercePontoIgnicao(ajusteRapidoIgnicaoTotal));
            NotifyProgress(progress, progressFactory, 90);
            //Borboleta
            mod.CalibracoesBorboleta = ConvertToCalibracoesBorboleta(calibrandoBorboleta, sentidoAceleracao, pedal1OffsetBaixo,
                pedal1OffsetAlto, pedal2OffsetBaixo, pedal2OffsetAlto, tps1OffsetBaixo, tps1OffsetAlto, tps2OffsetBaixo, tps2OffsetAlto);
            // The general throttle settings must be built before the check below, because that
            // check reads ModoFuncionamento from the result.
            mod.BorboletaConfiguracoesGerais = ConvertToBorboletaConfiguracoesGerais(modoFuncionamentoBe, tempoMaximaRotacaoBe,
                proporcional, rotacaoMaximaBe, limiteAbertura, relacaoPedalTpsBe, configuracoesBe,
                borboletaKp, borboletaKi, borboletaKd, versao);
            // Records older than 6.0.0-alfa whose throttle runs in Passo mode keep the cold idle
            // rpm in marchaLentaRpm. That value replaces lentaFrioRpmBe before the idle settings
            // are built.
            if (versao < "6.0.0-alfa" && mod.BorboletaConfiguracoesGerais.ModoFuncionamento == BorboletaModoFuncionamento.Passo)
            {
                lentaFrioRpmBe = marchaLentaRpm;
            }
            // The idle throttle model takes the version, so it can tell read timing values apart
            // from the defaults kept for 6.0.0-beta.28 and later.
            mod.BorboletaMarchaLenta = ConvertToBorboletaMarchaLenta(versao, configuracoesBe, lentaTempoAberturaBe,
                lentaTempoFechamentoBe, lentaAberturaMaximaBe, lentaFechamentoMaximoBe, lentaCorrecaoAcBe, lentaFrioRpmBe,
                lentaPosicaoMinimaFrioBe, lentaPosicaoPartidaFrioBe, lentaQuenteRpmBe, lentaPosicaoMinimaQuenteBe,
                lentaPosicaoPartidaQuenteBe, mapaLenta, mapaLentaCorrecaoFrio, marchaLentaEnriquecimentoArCondicionado,
                tpsDesativaArCondicionado, marchaLentaTemperaturaFrio, marchaLentaTemperaturaQuente);
            NotifyProgress(progress, progressFactory, 95);
            // contOutput walks funcoesSaida from 0 to 23 across the groups below. It covers gray
            // slots 0 to 10, yellow 11 to 15 and blue 16 to 23.
            int contOutput = 0;
            // Each output slot is paired with a fixed number from these tables and a display
            // number s. The pairs go to ConvertToFuncaoSaida unchanged, so the table order must
            // match the slot order.
            var convOutputs = new int[] { 6, 34, 7, 35, 8, 36, 9 };
            for (int s = 1; s <= 7; s++, contOutput++)
            {
                mod.FuncoesSaida.Add(ConvertToFuncaoSaida(modulo, versao, contOutput, convOutputs[s - 1], funcoesSaida[contOutput], OutputColorOption.Gray, s));
            }
            // The post-increment passes slot 7 and then moves to 8. After this gray output 8, the
            // loop below continues at slot 8.
            mod.FuncoesSaida.Add(ConvertToFuncaoSaida(modulo, versao, contOutput, 37, funcoesSaida[contOutput++], OutputColorOption.Gray, 8));
            // The next three gray outputs get display numbers 9, 10 and 11, counted by
            // controladorCavalo, not by s.
            int controladorCavalo = 9;
            var convOutputsControlador = new int[] { 10, 11, 39 };
            for (int s = 1; s <= 3; s++, contOutput++, controladorCavalo++)
            {
                mod.FuncoesSaida.Add(ConvertToFuncaoSaida(modulo, versao, contOutput, convOutputsControlador[s - 1], funcoesSaida[contOutput], OutputColorOption.Gray, controladorCavalo));
            }
            // Slot 11 becomes yellow output 5, added before yellow outputs 1 to 4. The
            // post-increment leaves contOutput at 12.
            mod.FuncoesSaida.Add(ConvertToFuncaoSaida(modulo, versao, contOutput, 38, funcoesSaida[contOutput++], OutputColorOption.Yellow, 5));
            var convOutputs2 = new int[] { 40, 12, 41, 13 };
            for (int s = 1; s <= 4; s++, contOutput++)
            {
                mod.FuncoesSaida.Add(ConvertToFuncaoSaida(modulo, versao, contOutput, convOutputs2[s - 1], funcoesSaida[contOutput], OutputColorOption.Yellow, s));
            }
            // The last eight slots, 16 to 23, become blue outputs 1 to 8 with their own table of
            // fixed numbers.
            var convOutputs3 = new int[] { 1, 30, 2, 31, 3, 32, 4, 33 };
            for (int s = 1; s <= 8; s++, contOutput++)
            {
                mod.FuncoesSaida.Add(ConvertToFuncaoSaida(modulo, versao, contOutput, convOutputs3[s - 1], funcoesSaida[contOutput], OutputColorOption.Blue, s));
            }
            // Each input combines its function, calibration, maximum pressure, name, external
            // sensor, filter and trigger voltage at index n. The 2 by 2 voltage-pressure table is
            // unpacked into four values. The display number is n + 1.
            for (int n = 0; n < NumEntradas; n++)
            {
                byte pressaoMaximaEntrada = pressaoMaximaEntradas[n];
                mod.FuncoesEntrada.Add(ConvertToFuncaoEntrada(modulo, versao, n + 1, funcoesEntrada[n], calibracaoEntrada[n],
                    pressaoMaximaEntrada, pullUp, configuracoes, nomesEntradas[n], sensorExterno[n],
                    tabelaRelTensaoPressao[n, 0, 0], tabelaRelTensaoPressao[n, 0, 1], tabelaRelTensaoPressao[n, 1, 0],
                    tabelaRelTensaoPressao[n, 1, 1], filtroEntradas[n], bordaEntrada, entradaTensaoDisparo[n]));
            }
            mod.PrimeiroPulsoPartida.Value = primeiroPulsoPartida;
            mod.PrimeiroPulsoPartidaQuente.Value = primeiroPulsoPartidaQuente;
            mod.TpsInjecaoPartida.Value = tpsInjecaoPartida;
            // TpsInjecaoPartida can be switched off only for versions strictly greater than
            // VersaoEstagioEgsEbc.
            mod.TpsInjecaoPartida.IsOffable = versao > VersaoEstagioEgsEbc;
            // The differential ratio is relacoesMarchas[0]. The axle used for speed reading is
            // decoded from configuracoes6 together with the version.
            mod.ConfiguracoesSensorVelocidade = new ConfiguracoesSensorVelocidade()
            {
                DiametroRodaLivre = CoerceComprimento(diametroRodaLivre),
                NumeroDentesRodaLivre = pulsosRodaLivre,
                NumeroDentesRodaTracao = pulsosRodaTracao,
                RelacaoDiferencial = CoerceRelacao(relacoesMarchas[0]),
                DiametroRodaTracao = CoerceComprimento(diametroRodaTracao),
                FatorRodaTracao = CoerceFatorVelocidadeTracao(fatorVelocidadeTracao),
                VelocidadeFatorRodaTracao = CoerceVelocidadeFatorVelocidadeTracao(velocidadeFatorRodaTracao),
                EixoLeituraVelocidade = CoerceEixoLeituraVelocidade(configuracoes6, versao),
            };
            // contRelMarcha runs one ahead of contMarcha to skip the differential. Gear 0 pairs
            // velocidadesMarchas[0] with relacoesMarchas[1], and gear 1 pairs index 1 with index
            // 2.
            int contMarcha = 0; int contRelMarcha = 1;
            while (contMarcha < NumMarchas)
            {
                var destracaoAtual = new DestracaoMarcha()
                {
                    Destracao = CoerceVelocidadeDestracaoMarchaToDecimal(velocidadesMarchas[contMarcha]),
                    Relacao = CoerceRelacao(relacoesMarchas[contRelMarcha])
                };
                mod.ConfiguracoesSensorVelocidade.DestracaoMarchas.Add(destracaoAtual);
                contMarcha++; contRelMarcha++;
            }
            // Extra gear ratios exist only for versions greater than 7.4.0-alpha. They are
            // appended after the regular gears with the model's default speed, since the record
            // has no speed for them.
            if (relacaoMarchasExtras != null)
            {
                for (var i = 0; i < RelacoesMarchasExtrasLength; ++i)
                {
                    var destracaoAtual = new DestracaoMarcha()
                    {
                        Destracao = DestracaoMarcha.DefaultDestracao,
                        Relacao = CoerceRelacao(relacaoMarchasExtras[i])
                    };
                    mod.ConfiguracoesSensorVelocidade.DestracaoMarchas.Add(destracaoAtual);
                }
            }
            // The EGS settings combine the regular stages, the optional extra stages, which may be
            // null, and the configuration bytes. The version is passed so the converter can choose
            // between them.
            mod.Egs.Geral = ConvertToEgsGeral(egsAtuarAcima, egsAtuarAbaixo, egsModo, egsRotacaoRearme, egsSensibilidade,
                egsTempoCorte, egsTempoRearme, egsPorcentagemCorte, posicaoBEEgs, configuracoes5, correcaoInjecaoEgs,
                correcaoAlvoSondaEgs, tempoCorrecaoEgs, egsTempoCorteExtra, egsTempoRearmeExtra, egsRotacaoRearmeExtra,
                egsFechamentoExtra, correcaoInjecaoEgsExtra, correcaoAlvoSondaEgsExtra, tempoCorrecaoEgsExtra, configuracoes6, versao);
            // Unlike the other converters, ConvertToEbc takes mod itself and fills it directly. It
            // receives every EBC value, the parachute and brake control fields and the version.
            ConvertToEbc(mod, ebcTempoParaquedas, ebcVelocidadeParaquedas, parAquedasAlvoTps, parAquedasAlvoMap,
                parAquedasAlvoTempo, parAquedasDuracao, ebcConfiguracoes, ebcTempoDesarme, ebcTpsMinimo, ebcPressaoBoostAumenta,
                ebcModo, ebcPressaoIni, ebcPressaoTwoStep, ebcPressaoInicial, ebcPressao, ebcRpm, ebcTempo, ebcVelocidade,
                ebcTracaoDiferencaMaxima, ebcTracaoDiferencaMinima, ebcTracaoAumentoPressao, ebcTracaoQuedaPressao,
                ebcTracaoVelocidadeMinima, ebcPressaoBurnOut, configuracoes3, atrasoControlePonto, ebcCorrecaoInjecao,
                pulsoInjecaoMax, pulsoInjecaoMin, pulsoAlivioMax, pulsoAlivioMin, ebcFreioTempo, estagioEgsEbc, configuracoes5,
                ctrlFreioAlvoBurnout, ctrlFreioAlvoTwoStep, ctrlFreioFrequencia, ctrlFreioIntensidade, versao);
            // The ignition offset grid is converted once. Both offset maps share it, one with the
            // MAP columns and one with the TPS columns, over the same rpm scale.
            var pontosIgnicao = ConvertToPontoIgnicao(defasagemIgnicao);
            var linhasRotacaoDefasagem = ConvertLinhasRotacao(escalaRpmDefasagem);
            var colunasTpsDefasagem = ConvertColunasTps(escalaTpsDefasagem);
            var colunasMapDefasagem = ConvertColunasMap(escalaMapDefasagem);
            mod.MapaDefasagemMap = ConvertToMapaIgnicao<MAP, RPM>(linhasRotacaoDefasagem, colunasMapDefasagem, pontosIgnicao);
            mod.MapaDefasagemTps = ConvertToMapaIgnicao<TPS, RPM>(linhasRotacaoDefasagem, colunasTpsDefasagem, pontosIgnicao);
            // The nitro PWM settings draw on several configuration bytes and the per-gear
            // percentages. The version is passed too, since some of these exist only in newer
            // layouts.
            mod.NitroPwmConfig = ConvertToNitroPwmConfig(nitroPressaoMinima, nitroTemperaturaMinima, porcentagemNitroTwoStep,
                configuracoes4, delayNitro, configuracoes3, frequenciaNitroPwm, porcentagemNitroMarchas, configuracoes5, configuracoes6, versao);
            // The nitro correction grid gets its own rpm scale and a load scale from
            // ConvertToColunasCargaCorrecaoNitro. It does not reuse the main map scales.
            var convertedCorrecaoNitro = ConvertToOperableCorrecaoPositiva(correcaoNitroInjecao);
            var linhasRotacaoCorrecaoNitro = ConvertLinhasRotacao(escalaCorrecaoNitroRpm);
            var colunasCargaCorrecaoNitro = ConvertToColunasCargaCorrecaoNitro(escalaCorrecaoNitroCarga);
            mod.CorrecaoInjecaoNitro = ConvertToMapaCorrecao<CargaCorrecaoNitro, RPM>(linhasRotacaoCorrecaoNitro, colunasCargaCorrecaoNitro, convertedCorrecaoNitro);
            mod.ConfiguracoesCan = ConvertToConfiguracoesCan(painelConectado, configuracoes);
            mod.ShiftLightControl = ConvertToShiftLightControl(shiftModo, shiftExtra, rotacoesEstagiosShift);
            // Each sensor table becomes a conversion table with one item per column. Row 0 goes
            // through the voltage helper into Valor1, bounded by 0 and 5, and row 1 through the
            // temperature helper into Valor2.
            for (int t = 0; t < NumTabelasSensoresTemperatura; t++)
            {
                var table = new ConvertionTable();
                for (int n = 0; n < NumColunasTabelaSensorTemperatura; n++)
                {
                    var item = new ConvertionTableItem()
                    {
                        MinValor1 = 0,
                        MaxValor1 = 5,
                        Valor1 = CoerceVoltagemTabelasSensores(tabelasSensores[t, 0, n]),
                        Valor2 = CoerceTemperaturaTabelasSensoresToDecimal(tabelasSensores[t, 1, n])
                    };
                    table.Add(item);
                }
                // mod.TabelasSensoresTemperatura is indexed, not added to, so it must already hold
                // NumTabelasSensoresTemperatura slots.
                mod.TabelasSensoresTemperatura[t] = table;
            }
            // The loop bound is the length of correcoesIndividuaisSonda, which is 8 whether read
            // or default. correcaoSondaIds and mod.CorrecaoIndividualSonda must have at least that
            // many entries. Both bytes are cast to their enums without a range check.
            for (int n = 0; n < correcoesIndividuaisSonda.Length; n++)
            {
                mod.CorrecaoIndividualSonda[n].CorrecaoIndividual = (CorrecaoIndividual)correcoesIndividuaisSonda[n];
                mod.CorrecaoIndividualSonda[n].CanalCorrecaoIndividual = (CanalCorrecaoIndividual)correcaoSondaIds[n];
            }
            // The sonda PID is built from raw bytes with no conversion. The proportional term
            // comes from a byte read well after the integral and derivative ones.
            mod.PidSonda = new PidSonda()
            {
                Proporcional = sondaPidProporcional,
                Integral = sondaPidIntegral,
                Derivativo = sondaPidDerivativo,
                Frequencia = sondaPidFrequenciaAtuacao
            };
            // Channels whose target byte or frequency byte is not a defined enum value are
            // skipped. Those channels keep whatever state mod.FrequenciaCanais already has.
            for (int n = 0; n < NumConfigCanaisDatalogger; n++)
            {
                byte mtByte = medidores[n];
                if (Enum.IsDefined(typeof(MedidorTarget), mtByte))
                {
                    byte glByte = frequencias[n];
                    if (Enum.IsDefined(typeof(GravacaoLogger), glByte))
                    {
                        var mt = (MedidorTarget)mtByte;
                        var gl = (GravacaoLogger)glByte;
                        var freq = mod.FrequenciaCanais[mt];
                        // A frequency byte equal to the enum's zero value disables the channel and
                        // stores frequenciaOff as its frequency. Any other defined value enables
                        // the channel with that frequency.
                        if (gl == default(GravacaoLogger))
                        {
                            freq.IsEnabled = false;
                            freq.Frequencia = (GravacaoLogger)frequenciaOff;
                        }
                        else
                        {
                            freq.IsEnabled = true;
                            freq.Frequencia = gl;
                        }
                    }
                }
            }
            mod.AcionamentoMAP = ConvertToAcionamentoMAP(acionamentoMAP);
            // The timed output gets both the old byte delay and the wider V3 delay. The version,
            // configuracoes5 and configuracoes6 let the converter pick which applies.
            mod.SaidaTemporizada = ConvertSaidaTemporizada(saidaTemporizadaOption, saidaTemporizadaDelay, saidaTemporizadaDelayV3, saidaTemporizadaDuracao,
                saidaTemporizadaAlvoTps, saidaTemporizadaAlvoMap, saidaTemporizadaAlvoTempo, configuracoes5, configuracoes6, versao);
            mod.AtuadorFordV8 = ConvertToAtuadorFordV8(atuadorFordTps, atuadorFordRpm);
            // The start-stop mode is decoded from configuracoes5. The maximum time is the raw
            // byte, 5 unless the version carries it.
            mod.StartStop = new FuncaoStartStop()
            {
                Modo = CoerceModoFuncaoStartStop(configuracoes5),
                TempoMaxAcionamento = tempoStartStop
            };
            mod.CtrlAlinhamento = ConvertToControleAlinhamento(ctrlAlinhamentoFreq,
                ctrlAlinhamentoIntensidade, ctrlAlinhamentoTempoSaida, ctrlAlinhamentoTentativasAdicional,
                ctrlAlinhamentoIntensidadeAdicional, configuracoes6);
            mod.PuntaTaco = ConvertToPuntaTaco(puntaTacoTps, puntaTacoDuracao, puntaTacoRpmMinimo, puntaTacoDelayTrocaMarcha,
                puntaTacoDuracaoTrocaMarcha);
            mod.ControleContraPressao = ConvertToControleContraPressao(contraPressaoAlvos, contraPressaoEscalaRpm,
                contraPressaoEscalaMap, contraPressaoMaximoCorrecao, contraPressaoTempoCorrecao);
            mod.AuxiliarPartida = ConvertToAuxiliarPartida(auxPartidaTemperaturaFrio, auxPartidaTemperaturaQuente, auxPartidaTempoFrio,
                auxPartidaTempoQuente);

            // The unparsed tail is stored last, and progress reaches 100 only once the model is
            // complete.
            mod.Extra = extra;
            NotifyProgress(progress, progressFactory, 100);
            return mod;
        }
    }
}
