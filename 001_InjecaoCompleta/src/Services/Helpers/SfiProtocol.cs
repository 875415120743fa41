/*
 * Holds compile-time constants for the SFI32 datalogger protocol: table sizes, a 16-bit equipment
 * model value and version strings that gate when fields apply. It also holds the string keys used
 * to locate each field, the scale and offset pairs for integer fields, and bit positions inside
 * packed fields. Nothing here runs or keeps state; other parts of this partial class and callers
 * read the values by name. A C# const is copied into each place that uses it at compile time, so a
 * caller sees a changed value only after it is rebuilt.
 */
using System;

/// <summary>
/// Classe com os dados do protocolo de comunicação do SFI32.
/// </summary>
namespace InjecaoCompleta.Services.Helpers
{
    internal partial class SfiProtocol
    {
        /// <summary>
        /// An int count of 32768, which is 2 to the 15th. It divides evenly by the 256 of
        /// TamanhoPacote, giving 128 blocks, and by the 512 of TamanhoCabecalho, giving 64. Being
        /// an int const, it can size an array directly, as in new byte[MapaSize].
        /// </summary>
        public const int MapaSize = 32768;
        /// <summary>
        /// A fixed length of 16 shared by everything sized from it. Any buffer built with this
        /// count holds exactly 16 elements, so longer input has to be cut or rejected before it is
        /// placed in such a buffer.
        /// </summary>
        public const int NomeAjusteSize = 16;
        /// <summary>
        /// The row count shared by the TPS and MAP tables. With the flattened index pattern
        /// described for field paths, Indice1 * Indice1Length + Indice2, a 50 by 11 TPS table holds
        /// 550 cells and its last index is 49 * 11 + 10 = 549.
        /// </summary>
        public const int NumLinhasMapas = 50;
        public const int NumColunasTps = 11;
        /// <summary>
        /// Pairs with NumLinhasMapas for MAP based tables: 50 * 26 = 1300 cells. Row 2, column 3
        /// flattens to 2 * 26 + 3 = 55.
        /// </summary>
        public const int NumColunasMap = 26;
        /// <summary>
        /// Temperature axes use 11 columns, indexed 0 to 10. This equals NumColunasTps and
        /// NumColunasTabelaSensorTemperatura, but the constants are separate, so changing one does
        /// not change the others.
        /// </summary>
        public const int NumColunasTemperatura = 11;
        /// <summary>
        /// Ten columns, indexed 0 to 9. The separate NumColunasMapaLentaBe has the same value of 10
        /// but is a distinct constant.
        /// </summary>
        public const int NumColunasLenta = 10;
        /// <summary>
        /// With NumColunasSonda the table is 10 by 26, 260 cells. The last cell, row 9 and column
        /// 25, flattens to 9 * 26 + 25 = 259.
        /// </summary>
        public const int NumLinhasSonda = 10;
        public const int NumColunasSonda = 26;
        /// <summary>
        /// Eight columns for the battery axis, indexed 0 to 7.
        /// </summary>
        public const int NumColunasBateria = 8;
        /// <summary>
        /// Twelve ignition columns. This matches the 12 by 12 injection dimensions below, but each
        /// constant stands alone.
        /// </summary>
        public const int NumColunasIgnicao = 12;
        /// <summary>
        /// Together with NumColunasInjecao this gives a 12 by 12 grid of 144 cells. Row 2, column 7
        /// flattens to 2 * 12 + 7 = 31, and the last cell is 143.
        /// </summary>
        public const int NumLinhasInjecao = 12;
        public const int NumColunasInjecao = 12;
        /// <summary>
        /// Eight entries for injection map selection, indexed 0 to 7.
        /// </summary>
        public const int NumColunasSelecaoMapaInjecao = 8;
        /// <summary>
        /// Five stages, indexed 0 to 4. The CorteArrancada stage field paths below come in sets
        /// numbered Estagio1 to Estagio5, one key per stage. A different stage count therefore also
        /// needs a matching set of keys.
        /// </summary>
        public const int NumEstagiosCorteArrancadaRpm = 5;
        /// <summary>
        /// Five stages, matched by the ControleVelocidade field paths numbered 1 to 5 in each of
        /// their six groups, 30 keys in all.
        /// </summary>
        public const int NumEstagiosControleVelocidade = 5;
        /// <summary>
        /// Eight quick-adjust injection columns. The ignition count on the next line is a separate
        /// constant with the same value.
        /// </summary>
        public const int NumColunasAjusteRapidoInjecao = 8;
        public const int NumColunasAjusteRapidoIgnicao = 8;
        /// <summary>
        /// Five stages, indexed 0 to 4.
        /// </summary>
        public const int NumEstagiosControleTracaoPonto = 5;
        /// <summary>
        /// Ten columns, equal in value to NumColunasLenta but declared separately.
        /// </summary>
        public const int NumColunasMapaLentaBe = 10;
        /// <summary>
        /// Counts of 24 outputs and 14 inputs, with valid indexes 0 to 23 and 0 to 13. An index
        /// equal to the count falls outside the range.
        /// </summary>
        public const int NumSaidas = 24;
        public const int NumEntradas = 14;
        /// <summary>
        /// Seven ratio slots, against six speed slots on the next line and 2 extra ratios after
        /// that. If the two ratio groups are laid end to end they make 9 entries. Each length is
        /// its own constant, so changing one leaves the others as they are.
        /// </summary>
        public const int RelacoesMarchasLength = 7;
        public const int VelocidadesMarchasLength = 6;
        public const int RelacoesMarchasExtrasLength = 2;
        /// <summary>
        /// Eight entries, indexed 0 to 7.
        /// </summary>
        public const int NumInjetoresSumplementares = 8;
        /// <summary>
        /// Three ignition cut stages, indexed 0 to 2.
        /// </summary>
        public const int NumEstagiosCorteIgnicao = 3;
        /// <summary>
        /// Five EGS stages plus 2 extra stages on the next line. The EGS field paths ending in
        /// Extra and the extra-stage version string go with these extras by name.
        /// </summary>
        public const int NumEstagiosEgs = 5;
        public const int NumEstagiosExtrasEgs = 2;
        /// <summary>
        /// A count of 1, smaller than the 2 of NumEstagiosExtrasEgs, so it covers only part of the
        /// extra stages.
        /// </summary>
        public const int NumEstagiosExtrasEgsTela = 1;
        /// <summary>
        /// Eight EBC stages, indexed 0 to 7.
        /// </summary>
        public const int NumEstagiosEbc = 8;
        /// <summary>
        /// Together with NumColunasDefasagemIgnicao this gives a 10 by 10 table of 100 cells. Row
        /// 3, column 5 flattens to 3 * 10 + 5 = 35.
        /// </summary>
        public const int NumLinhasDefasagemIgnicao = 10;
        public const int NumColunasDefasagemIgnicao = 10;
        /// <summary>
        /// A 10 by 10 correction table of 100 cells, laid out like the one above. The last cell is
        /// 9 * 10 + 9 = 99.
        /// </summary>
        public const int NumLinhasCorrecaoNitroInjecao = 10;
        public const int NumColunasCorrecaoNitroInjecao = 10;
        /// <summary>
        /// Six shift stages, indexed 0 to 5.
        /// </summary>
        public const int NumEstagiosShift = 6;
        /// <summary>
        /// Five tables, each with 2 rows and 11 columns, so 22 values per table and 110 across all
        /// five. Table t, row r and column c would sit at t * 22 + r * 11 + c if the tables were
        /// packed one after another.
        /// </summary>
        public const int NumTabelasSensoresTemperatura = 5;
        public const int NumLinhasTabelaSensorTemperatura = 2;
        public const int NumColunasTabelaSensorTemperatura = 11;
        /// <summary>
        /// Eighty datalogger channel configuration slots, indexed 0 to 79.
        /// </summary>
        public const int NumConfigCanaisDatalogger = 80;
        /// <summary>
        /// Six gears. The value equals VelocidadesMarchasLength but not RelacoesMarchasLength,
        /// which is 7.
        /// </summary>
        public const int NumMarchas = 6;
        /// <summary>
        /// The 5 by 5 2-step ignition map has 25 cells. Row 4, column 4 flattens to 4 * 5 + 4 = 24.
        /// </summary>
        public const int NumLinhasMapaPonto2Step = 5;
        public const int NumColunasMapaPonto2Step = 5;
        /// <summary>
        /// A second 5 by 5 table of 25 cells, sized independently of the 2-step map.
        /// </summary>
        public const int NumLinhasMapaContraPressao = 5;
        public const int NumColunasMapaContraPressao = 5;
        /// <summary>
        /// Declared as ushort, so the value is handled as one 16-bit quantity. Writing it into a
        /// byte stream needs two bytes whose order has to match what the device expects.
        /// </summary>
        public const ushort ModeloEquipamento = 0xAA10;
        /// <summary>
        /// These three are private, so only members of SfiProtocol, in any of its partial parts,
        /// can use them. Each is a ushort, and 512 is exactly twice the 256 of TamanhoPacote.
        /// </summary>
        private const ushort VersaoArquivoDatalogger = 5;
        private const ushort TamanhoCabecalho = 512;
        private const ushort TamanhoPacote = 256;
        /// <summary>
        /// Twelve CAN peripherals and 2 serial ones, indexed from 0 to 11 and from 0 to 1.
        /// </summary>
        public const int NumPerifericosCan = 12;
        public const int NumPerifericosSeriais = 2;

        // VersionClosure = Versão na qual o campo é extraído
        public const string Versao400DL = "4.00.00";

        // VersionClosure = Versão na qual o campo é extraído + custom method
        public const string Versao442DL = "4.42.00";

        // VersionClosure = Versão na qual o campo é extraído + custom method
        public const string Versao490DL = "4.90.00";

        // VersionClosure = Versão na qual o campo é extraído + custom method
        public const string Versao520DL = "5.20.00";

        // VersionClosure = Versão na qual esse campo foi movido
        public const string VersaoNovaSequenciaInjecao = "5.30";

        // VersionClosure = Versão na qual o campo é extraído
        public const string Versao600DL = "6.0.0-alfa";

        // VersionClosure = Versão na qual o campo extraído do DL seja válido no projeto
        public const string Versao600 = "6.0.0-alfa";

        // VersionClosure = Versão na qual marcha lenta melhorada foi implementada (campo passado para a grade)
        public const string VersaoMarchaLentaMelhorada = "6.0.0-alfa";

        // VersionClosure = Versão na qual corte de arrancada foi implementado (campo passado para a grade)
        public const string VersaoCorteArrancada = "6.0.0-alfa";

        // VersionClosure = Versão na qual controle de velocidade foi movido para a grade
        public const string VersaoControleVelocidade = "6.0.0-beta.28";

        // VersionClosure = Versão a partir da qual o CAN de temperatura de motor e ar de admissão pode ser utilizado.
        public const string VersaoTemperaturaMotorArConectado = "6.0.0-beta.28";

        /// <summary>
        /// Shares the string "6.0.0-beta.28" with VersaoControleVelocidade and
        /// VersaoTemperaturaMotorArConectado. They are separate constants, so one can move to
        /// another version without affecting the rest.
        /// </summary>
        public const string VersaoBorboletaSemAutomatico = "6.0.0-beta.28";

        // VersionClosure = Versão na qual injeção rápida v2 foi movida para grade
        public const string VersaoInjecaoRapidaV2 = "6.0.0-beta.33";

        // VersionClosure = Versão na qual fator de velocidade da tração aplicada foi movido para grade
        public const string VersaoFatorVelocidade = "6.1.0-alfa";

        // VersionClosure = Versão na qual saída temporizada v2 foi movida para grade
        public const string VersaoSaidaTemporizadaV2 = "6.1.0-beta.5";

        // VersionClosure = Versão na qual os campos dos timeouts de alarmes foi movido para grade
        public const string VersaoDelayAlarmes = "6.1.0-beta.5";

        // VersionClosure = Versão na qual o estágio da EGS/EBC foi movido para grade
        public const string VersaoEstagioEgsEbc = "6.1.0-beta.7";

        // VersionClosure = Versão na qual o modo do controle de velocidade foi movido para grade
        public const string VersaoControleVelocidadeModo = "6.1.0-beta.8";

        // VersionClosure = Versão na qual campo inicial de correção de sonda máx. / retira de gasolina foi movido para grade
        public const string VersaoCorrecaoSondaMaxRetira = "6.1.0-beta.10";

        // VersionClosure = versão na qual parâmetros do acionamento do paraquedas v2 foram movidos para grade
        public const string VersaoAcionamentoParaquedasV2 = "6.1.2-alpha.1";

        // VersionClosure = versão na qual parâmetros do corte de segurança v2 foram movidos para grade
        public const string VersaoCorteSegurancaV2 = "6.1.2-alpha.2";

        // VersionClosure = versão na qual o mapa de 5x5 do 2step está na grade
        public const string VersaoMapaPonto2Step = "6.2.0-beta.1.alpha.1";

        /// <summary>
        /// Sits just before VersaoDataloggerBurnout at "6.2.0-beta.10". Under Semantic Versioning
        /// precedence, beta.8 comes before beta.10 because numeric identifiers compare as numbers.
        /// A plain ordinal string comparison would reverse them, since the character '1' sorts
        /// before '8'. Whatever compares these strings has to compare them by their parts.
        /// </summary>
        public const string VersaoControleTracaoBE = "6.2.0-beta.8";

        // VersionClosure = versão na qual o acionamento de datalogger por burnout
        public const string VersaoDataloggerBurnout = "6.2.0-beta.10";

        // VersionClosure = versão na qual o Start Stop foi implementado
        public const string VersaoStartStop = "6.2.0-beta.11";

        /// <summary>
        /// Under Semantic Versioning precedence, "7.1.0-alpha" ranks below a plain "7.1.0" and
        /// below every "7.2.0" string in this class.
        /// </summary>
        public const string VersaoMotorPassoAvancado = "7.1.0-alpha";

        // VersionClosure = Versão na qual o controle de velocidade sempre ativo foi implementado
        public const string VersaoControleVelocidadeSempreAtivo = "7.2.0-alpha";

        // VersionClosure = Versão na qual o controle de alinhamento foi implementado
        public const string VersaoControleAlinhamento = "7.2.0-alpha";

        // VersionClosure = Versão na qual o controle de pressão de freio foi implementado
        public const string VersaoControlePressaoFreio = "7.2.0-alpha";

        // VersionClosure = Versão na qual algumas opções de 0-5V e Light Sweep foram implementadas
        public const string VersaoPressaoExternosAvancados = "7.2.0-beta.4.alpha";

        /// <summary>
        /// Shares "7.2.0-beta.5.alpha" with VersaoCorrecaoInjecaoEgs, VersaoContraPressao,
        /// VersaoEixoLeituraVelocidade and VersaoStatusBandaLargaInterna. Compared identifier by
        /// identifier, it follows "7.2.0-beta.4.alpha" because 5 is greater than 4. It precedes
        /// "7.2.0-beta.6.alpha".
        /// </summary>
        public const string VersaoDigitaisAvancados = "7.2.0-beta.5.alpha";

        // VersionClosure = Versão em que a correção de injeção da EGS/EBC ganho!
        public const string VersaoCorrecaoInjecaoEgs = "7.2.0-beta.5.alpha";

        /// <summary>
        /// Independent of VersaoControleContraPressao, which is "7.4.0-alpha". The contrapressao
        /// field paths and the 5 by 5 table sizes are separate constants.
        /// </summary>
        public const string VersaoContraPressao = "7.2.0-beta.5.alpha";

        // VersionClosure = Versão na qual o eixo de leitura de velocidade foi implementado
        public const string VersaoEixoLeituraVelocidade = "7.2.0-beta.5.alpha";

        /// <summary>
        /// Same string as the four other beta.5.alpha constants. Any comparison against one of them
        /// gives the same result for all five.
        /// </summary>
        public const string VersaoStatusBandaLargaInterna = "7.2.0-beta.5.alpha";

        // VersionClosure = Versão na qual o Push Button foi implementado
        public const string VersaoPushButton = "7.2.0-beta.6.alpha";

        /// <summary>
        /// Same string as VersaoPushButton. Under Semantic Versioning ordering both follow the
        /// beta.5.alpha group, since the second identifier, 6, is greater than 5.
        /// </summary>
        public const string VersaoPuntaTaco = "7.2.0-beta.6.alpha";

        // VersionClosure = Versão na qual foi implementado o estágio extra
        public const string VersaoEstagiosExtrasEgs = "7.3.0-alpha";

        // VersionClosure = Versão em que a fase multi dentes foi implementada!
        public const string VersaoFaseMultiDentes = "7.4.0-alpha";

        // VersionClosure = Versão na qual a marcha foi implementado.
        public const string VersaoMarcha = "7.4.0-alpha";

        /// <summary>
        /// Shares "7.4.0-alpha" with VersaoFaseMultiDentes and VersaoMarcha. VersaoMPEnriquecimento
        /// is "7.4.0" with no pre-release part, and under Semantic Versioning precedence it ranks
        /// above all three.
        /// </summary>
        public const string VersaoControleContraPressao = "7.4.0-alpha";

        // VersionClosure = Versão em que a sonda do modelo 49 fora implementada!
        public const string VersaoSondaModelo49 = "7.5.0-alpha";

        // VersionClosure = Versão em que o filtro de rpm fora implementada!
        public const string VersaoFiltroRpm = "7.5.0-alpha";

        // VersionClosure = Versão em que o delay de nitro PWM fora implementada.
        public const string VersaoModoDelayNitroPwm = "7.5.3-alpha";

        /// <summary>
        /// Shares "7.5.3-alpha" with VersaoModoDelayNitroPwm. Under Semantic Versioning ordering it
        /// follows the "7.5.0-alpha" constants and precedes the "7.5.4-alpha" one.
        /// </summary>
        public const string VersaoManterCorteBotaoApertado = "7.5.3-alpha";

        /// <summary>
        /// The only constant holding "7.5.4-alpha".
        /// </summary>
        public const string VersaoSaidaTemporizadaAcionamentoInvertido = "7.5.4-alpha";

        /// <summary>
        /// The only constant holding "7.5.5-alpha", the highest 7.5 patch number in this class.
        /// </summary>
        public const string VersaoAtuadorFordV8 = "7.5.5-alpha";
        
        // VersionClosure = Versão em que o atraso de ponto em RPM fora implementada!
        public const string VersaoAtrasoPontoMotor = "7.5.0-alpha";
        
        /// <summary>
        /// Shares "7.5.0-alpha" with VersaoAtrasoPontoMotor, VersaoSensorSonda, VersaoSondaModelo49
        /// and VersaoFiltroRpm. It is declared after the 7.5.5-alpha constant, so the order of
        /// declaration here does not follow version order.
        /// </summary>
        public const string VersaoAtrasoPontoTwoStep = "7.5.0-alpha";
        
        
        // VersionClosure = Versão em que o sensor de sonda fora implementada!
        public const string VersaoSensorSonda = "7.5.0-alpha";

        // VersionClosure = Versão em que o enriquecimento de pulso especial fora implementada!
        public const string VersaoMPEnriquecimento = "7.4.0";

        // VersionClosure = Versão em que os campos de temperatura do auxiliar de partida!
        public const string VersaoAuxiliarPartida = "7.6.0-alpha";
        
        // VersionClosure = Versão em que o iniciar em frio dois estagios fora implementada!
        public const string VersaoPartidaFrioQuente = "7.6.0-alpha";
        
        // VersionClosure = Versão em que a porcentagem de corte do burnout fora implementada
        public const string VersaoBurnOutPorcentagemCorte = "7.6.0-alpha";

        /************************************************************************************
        * FIELD PATH
        ***********************************************************************************
        *
        * DESCRIÇÃO:
        * Localização dos campos definidos no DataLogger SFi32. O campo é buscado seguindo
        * o padrão dessas strings.
        *
        * NomeClasse.NomeCampo
        * NomeClasse.NomeCampo[Indice1 * Indice1Length + Indice2]
        *
        * Altere na grade de acordo com a alteração do DL
        ************************************************************************************/

        public const string NomeFieldPath = "Nome";
        /// <summary>
        /// The lookup key is the string value, not the constant's identifier. Renaming the
        /// identifier changes no lookup, but editing the text changes which field is found. The
        /// values in this first block have no FieldPath suffix, while many later values carry that
        /// suffix inside the string itself.
        /// </summary>
        public const string EscalaRotacaoFieldPath = "EscalaRotacao";
        public const string EscalaTpsFieldPath = "EscalaTPS";
        public const string EscalaMapFieldPath = "EscalaMAP";
        public const string EscalaTemperaturaFieldPath = "EscalaTemperatura";
        public const string PontoTpsFieldPath = "PontoTPS";
        public const string PontoMapFieldPath = "PontoMAP";
        public const string PontoCorrecaoTpsFieldPath = "PontoCorrecaoTPS";
        public const string PontoCorrecaoMapFieldPath = "PontoCorrecaoMAP";
        public const string PontoTemperaturaMotorFieldPath = "PontoTemperaturaMotor";
        public const string PontoTemperaturaArFieldPath = "PontoTemperaturaAr";
        public const string PontoLentaFieldPath = "PontoLenta";
        /// <summary>
        /// Four numbered TPS keys and four numbered MAP keys follow. Each is a distinct string, so
        /// the number in the text is the only thing that separates them.
        /// </summary>
        public const string InjecaoTps1FieldPath = "InjecaoTPS1";
        public const string InjecaoTps2FieldPath = "InjecaoTPS2";
        public const string InjecaoTps3FieldPath = "InjecaoTPS3";
        public const string InjecaoTps4FieldPath = "InjecaoTPS4";
        public const string InjecaoMap1FieldPath = "InjecaoMAP1";
        public const string InjecaoMap2FieldPath = "InjecaoMAP2";
        public const string InjecaoMap3FieldPath = "InjecaoMAP3";
        public const string InjecaoMap4FieldPath = "InjecaoMAP4";
        public const string InjecaoTemperaturaMotorFieldPath = "InjecaoTemperaturaMotor";
        public const string InjecaoTemperaturaArFieldPath = "InjecaoTemperaturaAr";
        public const string InjecaoRpmFieldPath = "InjecaoRPM";
        public const string AnguloInjecaoRpmFieldPath = "AnguloInjecaoRPM";
        /// <summary>
        /// InjecaoSondaMax and InjecaoSonda are separate keys. The first is not a prefix match for
        /// the second, because each lookup goes by its full string.
        /// </summary>
        public const string InjecaoSondaMaxFieldPath = "InjecaoSondaMax";
        public const string InjecaoSondaFieldPath = "InjecaoSonda";
        public const string InjecaoBateriaFieldPath = "InjecaoBateria";
        public const string InjecaoCorrecaoTpsFieldPath = "InjecaoCorrecaoTPS";
        public const string InjecaoCorrecaoMapFieldPath = "InjecaoCorrecaoMAP";
        public const string InjecaoPartidaTemperaturaFieldPath = "InjecaoPartidaTemperatura";
        public const string IgnicaoPartidaTemperaturaFieldPath = "IgnicaoPartidaTemperatura";
        public const string TemperaturaQuenteFieldPath = "TemperaturaQuente";
        public const string VentiladorLigarFieldPath = "VentiladorLigar";
        public const string VentiladorDesligarFieldPath = "VentiladorDesligar";
        public const string VentoinhaEnriquecimentoFieldPath = "VentoinhaEnriquecimento";
        public const string MarchaLentaPartidaFieldPath = "MarchaLentaPartida";
        public const string MarchaLentaTemperaturaFieldPath = "MarchaLentaTemperatura";
        public const string MarchaLentaRpmFieldPath = "MarchaLentaRPM";
        public const string MarchaLentaTesteFieldPath = "MarchaLentaTeste";
        public const string MarchaLentaEnriquecimentoFieldPath = "MarchaLentaEnriquecimento";
        public const string InjecaoRapidaPulsoMaximoFieldPath = "InjecaoRapidaPulsoMaximo";
        public const string InjecaoRapidaPulsoTotalFieldPath = "InjecaoRapidaPulsoTotal";
        public const string InjecaoRapidaRpmMaximoFieldPath = "InjecaoRapidaRPMMaximo";
        public const string InjecaoRapidaMotorFrioFieldPath = "InjecaoRapidaMotorFrio";
        public const string InjecaoTipoMotorFieldPath = "InjecaoTipoMotor";
        public const string InjecaoModoInjecaoFieldPath = "InjecaoModoInjecao";
        public const string PressaoMaximoTurboFieldPath = "PressaoMaximoTurbo";
        public const string NumeroCilindrosFieldPath = "NumeroCilindros";
        public const string SequenciaIgnicaoFieldPath = "SequenciaIgnicao";
        /// <summary>
        /// From here on, some values include the FieldPath suffix in the text itself. The lookup
        /// key is that whole string, suffix included.
        /// </summary>
        public const string SequenciaInjecaoPrincipalFieldPath = "SequenciaInjecaoPrincipalFieldPath";
        public const string SequenciaInjecaoSuplementarFieldPath = "SequenciaInjecaoSuplementarFieldPath";
        public const string SelecaoMapaInjecaoFieldPath = "SelecaoMapaInjecao";
        public const string DeadtimeInjetoresFieldPath = "DeadtimeInjetores";
        public const string CorteDesaceleracaoRpmFieldPath = "CorteDesaceleracaoRPM";
        public const string CorteDesaceleracaoAtrasoFieldPath = "CorteDesaceleracaoAtraso";
        public const string MarchaLentaPontoFieldPath = "MarchaLentaPonto";
        public const string DwellIgnicaoInicialFieldPath = "DwellIgnicaoInicial";
        public const string DwellIgnicaoFinalFieldPath = "DwellIgnicaoFinal";
        public const string SinalIgnicaoFieldPath = "SinalIgnicao";
        /// <summary>
        /// Configuracoes is the first of a numbered series that runs up to Configuracoes6FieldPath,
        /// alongside ConfiguracoesBE and EbcConfiguracoesFieldPath. Each one is its own key.
        /// </summary>
        public const string ConfiguracoesFieldPath = "Configuracoes";
        public const string GrauJanelaFieldPath = "GrauJanela";
        public const string MaximaRotacaoFieldPath = "MaximaRotacao";
        /// <summary>
        /// The value repeats the identifier with its suffix, unlike the unsuffixed MaximaRotacao
        /// just above. Both styles are matched by exact text.
        /// </summary>
        public const string ShiftModoFieldPath = "ShiftModoFieldPath";
        public const string ShiftExtraFieldPath = "ShiftExtraFieldPath";
        public const string MotorPassoModoFuncionamentoFieldPath = "MotorPassoModoFuncionamento";
        public const string MotorPassoAbrirPartidaFieldPath = "MotorPassoAbrirPartidaFieldPath";
        public const string MotorPassoAbrirLentaFieldPath = "MotorPassoAbrirLentaFieldPath";
        public const string MotorPassoVelocidadeMaximaFieldPath = "MotorPassoVelocidadeMaxima";
        public const string CalibrandoBorboletaFieldPath = "CalibrandoBorboleta";
        public const string SentidoAceleracaoFieldPath = "SentidoAceleracao";
        public const string Pedal1OffsetBaixoFieldPath = "Pedal1OffsetBaixo";
        public const string Pedal1OffsetAltoFieldPath = "Pedal1OffsetAlto";
        public const string Pedal2OffsetBaixoFieldPath = "Pedal2OffsetBaixo";
        public const string Pedal2OffsetAltoFieldPath = "Pedal2OffsetAlto";
        /// <summary>
        /// Offset keys come in low and high pairs for two pedals and two TPS channels.
        /// TpsOffsetBaixo and TpsOffsetAlto below hold "TPSOffsetBaixo" and "TPSOffsetAlto", which
        /// are different strings from "TPS1OffsetBaixo".
        /// </summary>
        public const string Tps1OffsetBaixoFieldPath = "TPS1OffsetBaixo";
        public const string Tps1OffsetAltoFieldPath = "TPS1OffsetAlto";
        public const string Tps2OffsetBaixoFieldPath = "TPS2OffsetBaixo";
        public const string Tps2OffsetAltoFieldPath = "TPS2OffsetAlto";
        public const string RotacaoMaximaBeFieldPath = "RotacaoMaximaBE";
        public const string TempoMaximaRotacaoBeFieldPath = "TempoMaximaRotacaoBE";
        public const string ModoFuncionamentoBeFieldPath = "ModoFuncionamentoBE";
        public const string LentaFrioRpmBeFieldPath = "LentaFrioRPMBE";
        /// <summary>
        /// The identifier reads Minima but the key text is "LentaPosicaoMinimoFrioBE". Lookups use
        /// the text as written.
        /// </summary>
        public const string LentaPosicaoMinimaFrioBeFieldPath = "LentaPosicaoMinimoFrioBE";
        public const string LentaPosicaoMinimaQuenteBeFieldPath = "LentaPosicaoMinimaQuenteBE";
        public const string LentaQuenteRpmBeFieldPath = "LentaQuenteRPMBE";
        public const string LentaPosicaoPartidaFrioBeFieldPath = "LentaPosicaoPartidaFrioBE";
        public const string LentaPosicaoPartidaQuenteBeFieldPath = "LentaPosicaoPartidaQuenteBE";
        public const string LentaCorrecaoAcBeFieldPath = "LentaCorrecaoACBE";
        public const string LentaTempoAberturaBeFieldPath = "LentaTempoAberturaBE";
        public const string LentaTempoFechamentoBeFieldPath = "LentaTempoFechamentoBE";
        public const string LentaAberturaMaximaBeFieldPath = "LentaAberturaMaximaBE";
        public const string LentaFechamentoMaximoBeFieldPath = "LentaFechamentoMaximoBE";
        public const string RelacaoPedalTpsBeFieldPath = "RelacaoPedalTPSBE";
        /// <summary>
        /// MapaLenta and MapaLentaCorrecaoFrio are separate keys. The first is not treated as a
        /// prefix of the second.
        /// </summary>
        public const string MapaLentaFieldPath = "MapaLenta";
        public const string MapaLentaCorrecaoFrioFieldPath = "MapaLentaCorrecaoFrio";
        public const string LimiteAberturaFieldPath = "LimiteAbertura";
        public const string ProporcionalFieldPath = "Proporcional";
        /// <summary>
        /// The integral, derivative and frequency keys carry the suffix, while Proporcional on the
        /// line above does not. SondaPidProporcionalFieldPath further down is yet another, distinct
        /// key.
        /// </summary>
        public const string SondaPidIntegralFieldPath = "SondaPidIntegralFieldPath";
        public const string SondaPidDerivativoFieldPath = "SondaPidDerivativoFieldPath";
        public const string SondaPidFrequenciaAtuacaoFieldPath = "SondaPidFrequenciaAtuacaoFieldPath";
        public const string TpsOffsetBaixoFieldPath = "TPSOffsetBaixo";
        public const string TpsOffsetAltoFieldPath = "TPSOffsetAlto";
        public const string OffsetDistribuidorFieldPath = "OffsetDistribuidor";
        public const string LimitadorRotacaoFieldPath = "LimitadorRotacao";
        public const string LimitadorRotacaoRpmFieldPath = "LimitadorRotacaoRPM";
        public const string CorteArrancadaRpmInicialFieldPath = "CorteArrancadaRPMInicial";
        public const string CorteArrancadaPontoFieldPath = "CorteArrancadaPonto";
        public const string CorteArrancadaRpmCorrecaoFieldPath = "CorteArrancadaRPMCorrecao";
        public const string CorteArrancadaEnriquecimentoFieldPath = "CorteArrancadaEnriquecimento";
        public const string AjusteRapidoInjecaoFieldPath = "AjusteRapidoInjecao";
        public const string AjusteRapidoInjecaoTotalFieldPath = "AjusteRapidoInjecaoTotal";
        public const string AjusteRapidoIgnicaoFieldPath = "AjusteRapidoIgnicao";
        public const string AjusteRapidoIgnicaoTotalFieldPath = "AjusteRapidoIgnicaoTotal";
        public const string TipoSensorExternoFieldPath = "TipoSensorExterno";
        public const string AjusteSensorExternoFieldPath = "AjusteSensorExterno";
        /// <summary>
        /// Configuracoes2 is a distinct key from Configuracoes, Configuracoes3 and Configuracoes4,
        /// which appear later.
        /// </summary>
        public const string Configuracoes2FieldPath = "Configuracoes2";
        public const string Lag2PressaoFieldPath = "Lag2Pressao";
        public const string Lag2RotacaoFieldPath = "Lag2Rotacao";
        public const string Lag2TempoFieldPath = "Lag2Tempo";
        public const string Lag2PontoFieldPath = "Lag2Ponto";
        public const string Lag2InjecaoFieldPath = "Lag2Injecao";
        public const string AlinhamentoRodaFieldPath = "AlinhamentoRoda";
        public const string AlinhamentoDenteFieldPath = "AlinhamentoDente";
        public const string FaseComandoFieldPath = "FaseComando";
        public const string CheckControlRotacaoFieldPath = "CheckControlRotacao";
        public const string CheckControlPressaoFieldPath = "CheckControlPressao";
        public const string CheckControlTemperaturaFieldPath = "CheckControlTemperatura";
        public const string CheckControlBicoAbertoFieldPath = "CheckControlBicoAberto";
        public const string Ventilador2LigarFieldPath = "Ventilador2Ligar";
        public const string Ventilador2DesligarFieldPath = "Ventilador2Desligar";
        public const string RpmAquecimentoFieldPath = "RPMAquecimento";
        public const string TipoSensorExterno2FieldPath = "TipoSensorExterno2";
        public const string AjusteSensorExterno2FieldPath = "AjusteSensorExterno2";
        public const string TipoSensorExterno3FieldPath = "TipoSensorExterno3";
        public const string AjusteSensorExterno3FieldPath = "AjusteSensorExterno3";
        public const string NitroPontoFieldPath = "NitroPonto";
        public const string NitroInjecaoFieldPath = "NitroInjecao";
        public const string BoosterModoFieldPath = "BoosterModo";
        /// <summary>
        /// Three booster steps, each with a pressure, time and RPM key, give nine keys in all. A
        /// step number appears only inside the key text.
        /// </summary>
        public const string BoosterPressao1FieldPath = "BoosterPressao1";
        public const string BoosterTempo1FieldPath = "BoosterTempo1";
        public const string BoosterRpm1FieldPath = "BoosterRPM1";
        public const string BoosterPressao2FieldPath = "BoosterPressao2";
        public const string BoosterTempo2FieldPath = "BoosterTempo2";
        public const string BoosterRpm2FieldPath = "BoosterRPM2";
        public const string BoosterPressao3FieldPath = "BoosterPressao3";
        public const string BoosterTempo3FieldPath = "BoosterTempo3";
        public const string BoosterRpm3FieldPath = "BoosterRPM3";
        public const string ComandoVariavelRpmFieldPath = "ComandoVariavelRPM";
        public const string ComandoVariavelTpsFieldPath = "ComandoVariavelTPS";
        public const string Configuracoes3FieldPath = "Configuracoes3";
        public const string BurnOutTwoStepTempoFieldPath = "BurnOutTwoStepTempo";
        public const string EgsPorcentagemCorteFieldPath = "EgsPorcentagemCorteFieldPath";
        public const string TempoIntervaloFieldPath = "TempoIntervalo";
        public const string CheckControlOleoFieldPath = "CheckControlOleo";
        public const string TempoAposPartidaFieldPath = "TempoAposPartida";
        public const string EnriquecimentoAposPartidaFieldPath = "EnriquecimentoAposPartida";
        public const string DentesFonicaFieldPath = "DentesFonica";
        /// <summary>
        /// The key text is "FalhaFonicao", which differs from the identifier's ending. The lookup
        /// uses the text.
        /// </summary>
        public const string FalhaFonicaFieldPath = "FalhaFonicao";
        public const string ControleTracaoPontoFieldPath = "ControleTracaoPonto";
        public const string ControleTracaoTempoFieldPath = "ControleTracaoTempo";
        public const string DataloggerRpmFieldPath = "DataloggerRPM";
        public const string CorrecaoInjecaoControlePontoFieldPath = "CorrecaoInjecaoControlePontoFieldPath";
        public const string AtrasoControlePontoFieldPath = "AtrasoControlePonto";
        public const string SondaPidProporcionalFieldPath = "SondaPidProporcionalFieldPath";
        public const string CorteAquecimentoPontoFieldPath = "CorteAquecimentoPonto";
        public const string CorteAquecimentoRpmCorrecaoFieldPath = "CorteAquecimentoRPMCorrecao";
        public const string CorteAquecimentoEnriquecimentoFieldPath = "CorteAquecimentoEnriquecimento";
        public const string Configuracoes4FieldPath = "Configuracoes4";
        public const string FuncoesSaidaFieldPath = "FuncoesSaida";
        public const string FuncoesEntradaFieldPath = "FuncoesEntrada";
        /// <summary>
        /// The identifier is singular but the key text is "CalibracoesEntrada". Callers get the
        /// text, not the identifier's spelling.
        /// </summary>
        public const string CalibracaoEntradaFieldPath = "CalibracoesEntrada";
        public const string RotacaoSemiSequencialFieldPath = "RotacaoSemiSequencial";
        public const string TracaoPontoRpmFieldPath = "TracaoPontoRPM";
        public const string TracaoPontoModoFieldPath = "TracaoPontoModo";
        public const string TracaoTempoTrocaFieldPath = "TracaoTempoTrocaFieldPath";
        public const string CorteArrancadaTpsFieldPath = "CorteArrancadaTPS";
        public const string CorteAquecimentoTpsFieldPath = "CorteAquecimentoTPS";
        public const string ConfiguracoesBeFieldPath = "ConfiguracoesBE";
        public const string ComandoVariavelFrequenciaFieldPath = "ComandoVariavelFrequencia";
        public const string PrimeiroPulsoPartidaFieldPath = "PrimeiroPulsoPartida";
        public const string PrimeiroPulsoPartidaQuenteFieldPath = "PrimeiroPulsoPartidaQuente";
        public const string MarchaLentaEnriquecimentoArCondicionadoFieldPath = "MarchaLentaEnriquecimentoArCondicionado";
        /// <summary>
        /// The text starts with uppercase "TPS" here, while TpsInjecaoPartidaFieldPath and
        /// TpsMotorPassoFieldPath below use "Tps". Under an ordinal comparison, keys that differ
        /// only in case do not match.
        /// </summary>
        public const string TpsDesativaArCondicionadoFieldPath = "TPSDesativaArCondicionadoFieldPath";
        public const string PulsosRodaLivreFieldPath = "PulsosRodaLivreFieldPath";
        public const string DiametroRodaLivreFieldPath = "DiametroRodaLivreFieldPath";
        /// <summary>
        /// These keys name the gear ratio and gear speed arrays sized by RelacoesMarchasLength and
        /// VelocidadesMarchasLength, 7 and 6 entries.
        /// </summary>
        public const string RelacoesMarchasFieldPath = "RelacoesMarchasFieldPath";
        public const string VelocidadesMarchasFieldPath = "VelocidadesMarchasFieldPath";
        public const string TpsInjecaoPartidaFieldPath = "TpsInjecaoPartidaFieldPath";
        public const string TpsMotorPassoFieldPath = "TpsMotorPassoFieldPath";
        public const string SelecaoMapaSuplementarFieldPath = "SelecaoMapaSuplementarFieldPath";
        public const string InjetorSuplementarFieldPath = "InjetorSuplementarFieldPath";
        /// <summary>
        /// Three ignition cut keys for RPM, point and percentage. NumEstagiosCorteIgnicao is 3, and
        /// that count is separate from the number of keys.
        /// </summary>
        public const string CorteIgnicaoRpmFieldPath = "CorteIgnicaoRpmFieldPath";
        public const string CorteIgnicaoPontoFieldPath = "CorteIgnicaoPontoFieldPath";
        public const string CorteIgnicaoPorcentagemFieldPath = "CorteIgnicaoPorcentagemFieldPath";
        public const string TensaoRefRpmFieldPath = "TensaoRefRpmFieldPath";
        public const string TensaoRefFaseFieldPath = "TensaoRefFaseFieldPath";
        /// <summary>
        /// EGS keys for mode, sensitivity, thresholds, cut time and re-arm. The Extra variants near
        /// the end of this block are separate keys.
        /// </summary>
        public const string EgsModoFieldPath = "EgsModoFieldPath";
        public const string EgsSensibilidadeFieldPath = "EgsSensibilidadeFieldPath";
        public const string EgsAtuarAcimaFieldPath = "EgsAtuarAcimaFieldPath";
        public const string EgsAtuarAbaixoFieldPath = "EgsAtuarAbaixoFieldPath";
        public const string EgsTempoCorteFieldPath = "EgsTempoCorteFieldPath";
        public const string EgsTempoRearmeFieldPath = "EgsTempoRearmeFieldPath";
        public const string EgsRotacaoRearmeFieldPath = "EgsRotacaoRearmeFieldPath";
        /// <summary>
        /// The EBC group runs from here to the traction pressure keys. Each setting has its own
        /// string, and none of them is built from another.
        /// </summary>
        public const string EbcModoFieldPath = "EbcModoFieldPath";
        public const string EbcConfiguracoesFieldPath = "EbcConfiguracoesFieldPath";
        public const string EbcTempoParaquedasFieldPath = "EbcTempoParaquedasFieldPath";
        public const string EbcVelocidadeParaquedasFieldPath = "EbcVelocidadeParaquedasFieldPath";
        public const string EbcTpsMinimoFieldPath = "EbcTpsMinimoFieldPath";
        public const string EbcPressaoBurnOutFieldPath = "EbcPressaoBurnOutFieldPath";
        public const string EbcPressaoInicialFieldPath = "EbcPressaoInicialFieldPath";
        public const string EbcPressaoTwoStepFieldPath = "EbcPressaoTwoStepFieldPath";
        public const string EbcPressaoIniFieldPath = "EbcPressaoIniFieldPath";
        public const string EbcPressaoFieldPath = "EbcPressaoFieldPath";
        public const string EbcBoostAumentaPressaoFieldPath = "EbcBoostAumentaPressaoFieldPath";
        public const string EbcCorrecaoInjecaoFieldPath = "EbcCorrecaoInjecaoFieldPath";
        public const string EbcTempoFieldPath = "EbcTempoFieldPath";
        public const string EbcRpmFieldPath = "EbcRpmFieldPath";
        public const string EbcVelocidadeFieldPath = "EbcVelocidadeFieldPath";
        public const string EbcTempoDesarmeFieldPath = "EbcTempoDesarmeFieldPath";
        public const string EbcTracaoVelocidadeMinimaFieldPath = "EbcTracaoVelocidadeMinimaFieldPath";
        public const string EbcTracaoDiferencaMinimaFieldPath = "EbcTracaoDiferencaMinimaFieldPath";
        public const string EbcTracaoDiferencaMaximaFieldPath = "EbcTracaoDiferencaMaximaFieldPath";
        public const string EbcTracaoQuedaPressaoFieldPath = "EbcTracaoQuedaPressaoFieldPath";
        public const string EbcTracaoAumentoPressaoFieldPath = "EbcTracaoAumentoPressaoFieldPath";
        /// <summary>
        /// The ignition offset table and its three scale keys sit next to the 10 by 10 dimensions
        /// at the top of the class.
        /// </summary>
        public const string DefasagemIgnicaoFieldPath = "DefasagemIgnicaoFieldPath";
        public const string EscalaRpmDefasagemFieldPath = "EscalaRpmDefasagemFieldPath";
        public const string EscalaTpsDefasagemFieldPath = "EscalaTpsDefasagemFieldPath";
        public const string EscalaMapDefasagemFieldPath = "EscalaMapDefasagemFieldPath";
        public const string NitroPressaoMinimaFieldPath = "NitroPressaoMinimaFieldPath";
        public const string NitroTemperaturaMinimaFieldPath = "NitroTemperaturaMinimaFieldPath";
        public const string CorrecaoNitroInjecaoFieldPath = "CorrecaoNitroInjecaoFieldPath";
        /// <summary>
        /// The text has a lowercase "nitro", unlike the identifier, so the key is
        /// "EscalaCorrecaonitroRpmFieldPath" exactly.
        /// </summary>
        public const string EscalaCorrecaoNitroRpmFieldPath = "EscalaCorrecaonitroRpmFieldPath";
        public const string EscalaCorrecaoNitroCargaFieldPath = "EscalaCorrecaoNitroCargaFieldPath";
        public const string DelayNitroFieldPath = "DelayNitroFieldPath";
        public const string DiametroRodaTracaoFieldPath = "DiametroRodaTracaoFieldPath";
        public const string PainelConectadoFieldPath = "PainelConectadoFieldPath";
        public const string SensibilidadeSensorRotacaoFieldPath = "SensibilidadeSensorRotacaoFieldPath";
        public const string PressaoMaximaEntradasFieldPath = "PressaoMaximaEntradasFieldPath";
        /// <summary>
        /// The identifier says Limitador but the text says "LimitacaoRotacaoBurnoutFieldPath".
        /// Lookups go by the text.
        /// </summary>
        public const string LimitadorRotacaoBurnoutFieldPath = "LimitacaoRotacaoBurnoutFieldPath";
        public const string FrequenciaNitroPwmFieldPath = "FrequenciaNitroPwmFieldPath";
        public const string RotacaoModoSegurancaFieldPath = "RotacaoModoSegurancaFieldPath";
        public const string RotacaoMinimaOleoFieldPath = "RotacaoMinimaOleoFieldPath";
        public const string PressaoMinimaCombustivelFieldPath = "PressaoMinimaCombustivelFieldPath";
        /// <summary>
        /// One alarm action key per alarm source, seven in all, each a separate string.
        /// </summary>
        public const string AcaoAlarmePressaoCombustivelFieldPath = "AcaoAlarmePressaoCombustivelFieldPath";
        public const string AcaoAlarmeMapInternoFieldPath = "AcaoAlarmeMapInternoFieldPath";
        public const string AcaoAlarmeTempMotorFieldPath = "AcaoAlarmeTempMotorFieldPath";
        public const string AcaoAlarmeBicoAbertoFieldPath = "AcaoAlarmeBicoAbertoFieldPath";
        public const string AcaoAlarmePressaoOleoFieldPath = "AcaoAlarmePressaoOleoFieldPath";
        public const string AcaoAlarmeFaltaFaseFieldPath = "AcaoAlarmeFaltaFaseFieldPath";
        public const string AcaoAlarmeRotacaoFieldPath = "AcaoAlarmeRotacaoFieldPath";
        public const string RotacoesEstagiosShiftFieldPath = "RotacoesEstagiosShiftFieldPath";
        public const string PulsosRodaTracaoFieldPath = "PulsosRodaTracaoFieldPath";
        public const string ThreeStepRpmFieldPath = "ThreeStepRpmFieldPath";
        public const string PosTwoStepCorrecaoInjecaoFieldPath = "PosTwoStepCorrecaoInjecaoFieldPath";
        public const string PosTwoStepTempoFieldPath = "PosTwoStepTempoFieldPath";
        /// <summary>
        /// The key for the temperature sensor tables, whose shape is set by
        /// NumTabelasSensoresTemperatura, NumLinhasTabelaSensorTemperatura and
        /// NumColunasTabelaSensorTemperatura: 5 tables of 2 by 11.
        /// </summary>
        public const string TabelasSensoresTemperaturaFieldPath = "TabelasSensoresTemperaturaFieldPath";
        public const string PullUpFieldPath = "PullUpFieldPath";
        public const string CorrecoesIndividuaisSondaFieldPath = "CorrecoesIndividuaisSondaFieldPath";
        public const string TempoInjecaoRapidaFieldPath = "TempoInjecaoRapidaFieldPath";
        public const string VariacaoCargaRapidaFieldPath = "VariacaoCargaRapidaFieldPath";
        public const string NomesEntradasFieldPath = "NomesEntradasFieldPath";
        /// <summary>
        /// These identifiers end in Path rather than FieldPath. They are still exact-text keys of
        /// the same kind.
        /// </summary>
        public const string DesligaMotorAposTwoStepPath = "DesligaMotorAposTwoStepPath";
        public const string PulsoInjecaoMaxPath = "PulsoInjecaoMaxPath";
        public const string PulsoInjecaoMinPath = "PulsoInjecaoMinPath";
        public const string PulsoAlivioMaxPath = "PulsoAlivioMaxPath";
        public const string PulsoAlivioMinPath = "PulsoAlivioMinPath";
        public const string MedidoresPath = "MedidoresPath";
        public const string FrequenciasPath = "FrequenciasPath";
        /// <summary>
        /// TensaoRefRpmAltaFieldPath is a distinct key from TensaoRefRpmFieldPath. The longer one
        /// is not found by searching for the shorter one.
        /// </summary>
        public const string TensaoRefRpmAltaFieldPath = "TensaoRefRpmAltaFieldPath";
        public const string InjecaoRapidaRotacaoIntermediariaPath = "InjecaoRapidaRotacaoIntermediariaPath";
        public const string InjecaoRapidaPulsoIntermediarioPath = "InjecaoRapidaPulsoIntermediarioPath";
        public const string PorcentagemNitroMarchasFieldPath = "PorcentagemNitroMarchasFieldPath";
        /// <summary>
        /// Configuracoes5 continues the numbered configuration key series.
        /// </summary>
        public const string Configuracoes5FieldPath = "Configuracoes5FieldPath";
        public const string AcionamentoMAPFieldPath = "AcionamentoMAPFieldPath";
        public const string SaidaTemporizadaOptionFieldPath = "SaidaTemporizadaOptionFieldPath";
        public const string SaidaTemporizadaDelayFieldPath = "SaidaTemporizadaDelayFieldPath";
        public const string SaidaTemporizadaDuracaoFieldPath = "SaidaTemporizadaDuracaoFieldPath";
        public const string CorrecaoInjecaoLimitadorFieldPath = "CorrecaoInjecaoLimitadorFieldPath";
        public const string CorrecaoSondaIdsFieldPath = "CorrecaoSondaIdsFieldPath";
        public const string CorrecaoInjecaoCorteArrancadaFieldPath = "CorrecaoInjecaoCorteArrancadaFieldPath";
        public const string CheckControlPressaoMinimaOleoSRpmFieldPath = "CheckControlPressaoMinimaOleoSRpmFieldPath";
        public const string ThreeStepPontoFieldPath = "ThreeStepPontoFieldPath";
        public const string ThreeStepCorrecaoInjecaoFieldPath = "ThreeStepCorrecaoInjecaoFieldPath";
        public const string ThreeStepPressaoAlvoFieldPath = "ThreeStepPressaoAlvoFieldPath";
        public const string PorcentagemNitroTwoStepFieldPath = "PorcentagemNitroTwoStepFieldPath";
        public const string RpmInicialTwoStepFieldPath = "RpmInicialTwoStepFieldPath";
        public const string PosTwoStepRpmInicialFieldPath = "PosTwoStepRpmInicialFieldPath";
        /// <summary>
        /// Stage-numbered keys from 1 to 5 follow for RPM, time, point, RPM-before, cut percentage
        /// and enrichment. That is six groups of five, 30 keys, lined up with
        /// NumEstagiosCorteArrancadaRpm.
        /// </summary>
        public const string CorteArrancadaRPMEstagio1FieldPath = "CorteArrancadaRPMEstagio1FieldPath";
        public const string CorteArrancadaRPMEstagio2FieldPath = "CorteArrancadaRPMEstagio2FieldPath";
        public const string CorteArrancadaRPMEstagio3FieldPath = "CorteArrancadaRPMEstagio3FieldPath";
        public const string CorteArrancadaRPMEstagio4FieldPath = "CorteArrancadaRPMEstagio4FieldPath";
        public const string CorteArrancadaRPMEstagio5FieldPath = "CorteArrancadaRPMEstagio5FieldPath";
        public const string CorteArrancadaTempoEstagio1FieldPath = "CorteArrancadaTempoEstagio1FieldPath";
        public const string CorteArrancadaTempoEstagio2FieldPath = "CorteArrancadaTempoEstagio2FieldPath";
        public const string CorteArrancadaTempoEstagio3FieldPath = "CorteArrancadaTempoEstagio3FieldPath";
        public const string CorteArrancadaTempoEstagio4FieldPath = "CorteArrancadaTempoEstagio4FieldPath";
        public const string CorteArrancadaTempoEstagio5FieldPath = "CorteArrancadaTempoEstagio5FieldPath";
        public const string CorteArrancadaPontoEstagio1FieldPath = "CorteArrancadaPontoEstagio1FieldPath";
        public const string CorteArrancadaPontoEstagio2FieldPath = "CorteArrancadaPontoEstagio2FieldPath";
        public const string CorteArrancadaPontoEstagio3FieldPath = "CorteArrancadaPontoEstagio3FieldPath";
        public const string CorteArrancadaPontoEstagio4FieldPath = "CorteArrancadaPontoEstagio4FieldPath";
        public const string CorteArrancadaPontoEstagio5FieldPath = "CorteArrancadaPontoEstagio5FieldPath";
        public const string CorteArrancadaRpmAntesEstagio1FieldPath = "CorteArrancadaRpmAntesEstagio1FieldPath";
        public const string CorteArrancadaRpmAntesEstagio2FieldPath = "CorteArrancadaRpmAntesEstagio2FieldPath";
        public const string CorteArrancadaRpmAntesEstagio3FieldPath = "CorteArrancadaRpmAntesEstagio3FieldPath";
        public const string CorteArrancadaRpmAntesEstagio4FieldPath = "CorteArrancadaRpmAntesEstagio4FieldPath";
        public const string CorteArrancadaRpmAntesEstagio5FieldPath = "CorteArrancadaRpmAntesEstagio5FieldPath";
        public const string CorteArrancadaPorcentagemCorteEstagio1FieldPath = "CorteArrancadaPorcentagemCorteEstagio1FieldPath";
        public const string CorteArrancadaPorcentagemCorteEstagio2FieldPath = "CorteArrancadaPorcentagemCorteEstagio2FieldPath";
        public const string CorteArrancadaPorcentagemCorteEstagio3FieldPath = "CorteArrancadaPorcentagemCorteEstagio3FieldPath";
        public const string CorteArrancadaPorcentagemCorteEstagio4FieldPath = "CorteArrancadaPorcentagemCorteEstagio4FieldPath";
        public const string CorteArrancadaPorcentagemCorteEstagio5FieldPath = "CorteArrancadaPorcentagemCorteEstagio5FieldPath";
        public const string CorteArrancadaEnriquecimentoEstagio1FieldPath = "CorteArrancadaEnriquecimentoEstagio1FieldPath";
        public const string CorteArrancadaEnriquecimentoEstagio2FieldPath = "CorteArrancadaEnriquecimentoEstagio2FieldPath";
        public const string CorteArrancadaEnriquecimentoEstagio3FieldPath = "CorteArrancadaEnriquecimentoEstagio3FieldPath";
        public const string CorteArrancadaEnriquecimentoEstagio4FieldPath = "CorteArrancadaEnriquecimentoEstagio4FieldPath";
        public const string CorteArrancadaEnriquecimentoEstagio5FieldPath = "CorteArrancadaEnriquecimentoEstagio5FieldPath";
        // VersionClosure = para limitar a filtragem do mapa a versoes acima de 7.2
        public const string CorteArrancadaRpmEstagioFieldPath = "CorteArrancadaRpmEstagioFieldPath";
        // VersionClosure = para limitar a filtragem do mapa a versoes acima de 7.2
        public const string CorteArrancadaTempoEstagioFieldPath = "CorteArrancadaTempoEstagioFieldPath";
        /// <summary>
        /// Four debit keys for maximum RPM, load variation, percentage and time, each standalone.
        /// </summary>
        public const string DebitoRpmMaximoFieldPath = "DebitoRpmMaximoFieldPath";
        public const string DebitoVariacaoCargaFieldPath = "DebitoVariacaoCargaFieldPath";
        public const string DebitoPorcentagemFieldPath = "DebitoPorcentagemFieldPath";
        public const string DebitoTempoFieldPath = "DebitoTempoFieldPath";
        /// <summary>
        /// Three of these four idle keys have no suffix in their text.
        /// MarchaLentaRpmQuenteFieldPath is the one that keeps it.
        /// </summary>
        public const string MarchaLentaRpmQuenteFieldPath = "MarchaLentaRpmQuenteFieldPath";
        public const string MarchaLentaRpmArCondicionadoFieldPath = "MarchaLentaRpmArCondicionado";
        public const string MarchaLentaTemperaturaFrioFieldPath = "MarchaLentaTemperaturaFrio";
        public const string MarchaLentaTemperaturaQuenteFieldPath = "MarchaLentaTemperaturaQuente";
        public const string PreCorteLimitadorRpmFieldPath = "PreCorteLimitadorRpmFieldPath";
        public const string PreCorteLimitadorTempoFieldPath = "PreCorteLimitadorTempoFieldPath";
        public const string EbcFreioTempoFieldPath = "EbcFreioTempoFieldPath";
        public const string MotorPassoPosicaoInicialFieldPath = "MotorPassoPosicaoInicialFieldPath";
        public const string AntiLagTpsAtivacaoFieldPath = "AntiLagTpsAtivacaoFieldPath";
        public const string MotorPassoEnriquecimentoFieldPath = "MotorPassoEnriquecimentoFieldPath";
        /// <summary>
        /// Six groups of five stage keys: speed, time, point, speed-before, cut percentage and
        /// correction. Their five-way numbering lines up with NumEstagiosControleVelocidade.
        /// </summary>
        public const string ControleVelocidadeVelocidade1FieldPath = "ControleVelocidadeVelocidade1FieldPath";
        public const string ControleVelocidadeVelocidade2FieldPath = "ControleVelocidadeVelocidade2FieldPath";
        public const string ControleVelocidadeVelocidade3FieldPath = "ControleVelocidadeVelocidade3FieldPath";
        public const string ControleVelocidadeVelocidade4FieldPath = "ControleVelocidadeVelocidade4FieldPath";
        public const string ControleVelocidadeVelocidade5FieldPath = "ControleVelocidadeVelocidade5FieldPath";
        public const string ControleVelocidadeTempo1FieldPath = "ControleVelocidadeTempo1FieldPath";
        public const string ControleVelocidadeTempo2FieldPath = "ControleVelocidadeTempo2FieldPath";
        public const string ControleVelocidadeTempo3FieldPath = "ControleVelocidadeTempo3FieldPath";
        public const string ControleVelocidadeTempo4FieldPath = "ControleVelocidadeTempo4FieldPath";
        public const string ControleVelocidadeTempo5FieldPath = "ControleVelocidadeTempo5FieldPath";
        public const string ControleVelocidadePonto1FieldPath = "ControleVelocidadePonto1FieldPath";
        public const string ControleVelocidadePonto2FieldPath = "ControleVelocidadePonto2FieldPath";
        public const string ControleVelocidadePonto3FieldPath = "ControleVelocidadePonto3FieldPath";
        public const string ControleVelocidadePonto4FieldPath = "ControleVelocidadePonto4FieldPath";
        public const string ControleVelocidadePonto5FieldPath = "ControleVelocidadePonto5FieldPath";
        public const string ControleVelocidadeVelocAntes1FieldPath = "ControleVelocidadeVelocAntes1FieldPath";
        public const string ControleVelocidadeVelocAntes2FieldPath = "ControleVelocidadeVelocAntes2FieldPath";
        public const string ControleVelocidadeVelocAntes3FieldPath = "ControleVelocidadeVelocAntes3FieldPath";
        public const string ControleVelocidadeVelocAntes4FieldPath = "ControleVelocidadeVelocAntes4FieldPath";
        public const string ControleVelocidadeVelocAntes5FieldPath = "ControleVelocidadeVelocAntes5FieldPath";
        public const string ControleVelocidadePorcentCorte1FieldPath = "ControleVelocidadePorcentCorte1FieldPath";
        public const string ControleVelocidadePorcentCorte2FieldPath = "ControleVelocidadePorcentCorte2FieldPath";
        public const string ControleVelocidadePorcentCorte3FieldPath = "ControleVelocidadePorcentCorte3FieldPath";
        public const string ControleVelocidadePorcentCorte4FieldPath = "ControleVelocidadePorcentCorte4FieldPath";
        public const string ControleVelocidadePorcentCorte5FieldPath = "ControleVelocidadePorcentCorte5FieldPath";
        public const string ControleVelocidadeCorrecao1FieldPath = "ControleVelocidadeCorrecao1FieldPath";
        public const string ControleVelocidadeCorrecao2FieldPath = "ControleVelocidadeCorrecao2FieldPath";
        public const string ControleVelocidadeCorrecao3FieldPath = "ControleVelocidadeCorrecao3FieldPath";
        public const string ControleVelocidadeCorrecao4FieldPath = "ControleVelocidadeCorrecao4FieldPath";
        public const string ControleVelocidadeCorrecao5FieldPath = "ControleVelocidadeCorrecao5FieldPath";
        /// <summary>
        /// Three gain keys, each a separate string.
        /// </summary>
        public const string BorboletaKpFieldPath = "BorboletaKpFieldPath";
        public const string BorboletaKiFieldPath = "BorboletaKiFieldPath";
        public const string BorboletaKdFieldPath = "BorboletaKdFieldPath";
        /// <summary>
        /// The identifier says VariacaoTPS but the key text is
        /// "InjecaoRapidaV2PulsoInicialFieldPath". Code that uses this constant looks up that text.
        /// The Frio and Quente keys below do not share this string.
        /// </summary>
        public const string InjecaoRapidaV2VariacaoTPSFieldPath = "InjecaoRapidaV2PulsoInicialFieldPath";
        /// <summary>
        /// Each V2 setting from here down comes in a Frio form and a Quente form, and the two keys
        /// differ only in that word.
        /// </summary>
        public const string InjecaoRapidaV2TPSPulsoMaximoFieldPath = "InjecaoRapidaV2TPSPulsoMaximoFieldPath";
        public const string InjecaoRapidaV2PulsoInicialFrioFieldPath = "InjecaoRapidaV2PulsoInicialFrioFieldPath";
        public const string InjecaoRapidaV2PulsoIntermediarioFrioFieldPath = "InjecaoRapidaV2PulsoIntermediarioFrioFieldPath";
        public const string InjecaoRapidaV2TemperaturaFrioFieldPath = "InjecaoRapidaV2TemperaturaFrioFieldPath";
        public const string InjecaoRapidaV2RotacaoIntermediariaFrioFieldPath = "InjecaoRapidaV2RotacaoIntermediariaFrioFieldPath";
        public const string InjecaoRapidaV2ManterPorFrioFieldPath = "InjecaoRapidaV2ManterPorFrioFieldPath";
        public const string InjecaoRapidaV2RotacaoMaximaFrioFieldPath = "InjecaoRapidaV2RotacaoMaximaFrioFieldPath";
        public const string InjecaoRapidaV2PulsoInicialQuenteFieldPath = "InjecaoRapidaV2PulsoInicialQuenteFieldPath";
        public const string InjecaoRapidaV2PulsoIntermediarioQuenteFieldPath = "InjecaoRapidaV2PulsoIntermediarioQuenteFieldPath";
        public const string InjecaoRapidaV2TemperaturaQuenteFieldPath = "InjecaoRapidaV2TemperaturaQuenteFieldPath";
        public const string InjecaoRapidaV2RotacaoIntermediariaQuenteFieldPath = "InjecaoRapidaV2RotacaoIntermediariaQuenteFieldPath";
        public const string InjecaoRapidaV2ManterPorQuenteFieldPath = "InjecaoRapidaV2ManterPorQuenteFieldPath";
        public const string InjecaoRapidaV2RotacaoMaximaQuenteFieldPath = "InjecaoRapidaV2RotacaoMaximaQuenteFieldPath";
        /// <summary>
        /// This key has no stage number, unlike the stage 1 to 5 percentage keys above.
        /// </summary>
        public const string CorteArrancadaPorcentagemCorteFieldPath = "CorteArrancadaPorcentagemCorteFieldPath";
        public const string CorteArrancadaSondaAlvoFieldPath = "CorteArrancadaSondaAlvoFieldPath";
        public const string CorteAquecimentoSondaAlvoFieldPath = "CorteAquecimentoSondaAlvoFieldPath";
        public const string FatorVelocidadeTracaoFieldPath = "FatorVelocidadeTracaoFieldPath";
        public const string AlvoVelocidadeTracaoFieldPath = "AlvoVelocidadeTracaoFieldPath";
        public const string SaidaTemporizadaAlvoTpsFieldPath = "SaidaTemporizadaAlvoTpsFieldPath";
        public const string SaidaTemporizadaAlvoMapFieldPath = "SaidaTemporizadaAlvoMapFieldPath";
        public const string SaidaTemporizadaAlvoTempoFieldPath = "SaidaTemporizadaAlvoTempoFieldPath";
        /// <summary>
        /// Alarm delay keys for oil, fuel, engine temperature and turbo pressure. Oil has three of
        /// them: minimum RPM, running and start.
        /// </summary>
        public const string DelayAlarmeOleoRpmMinFieldPath = "DelayAlarmeOleoRpmMinFieldPath";
        public const string DelayAlarmeOleoFieldPath = "DelayAlarmeOleoFieldPath";
        public const string DelayAlarmeOleoPartidaFieldPath = "DelayAlarmeOleoPartidaFieldPath";
        public const string DelayAlarmeCombFieldPath = "DelayAlarmeCombFieldPath";
        public const string DelayAlarmeTempMotorFieldPath = "DelayAlarmeTempMotorFieldPath";
        public const string DelayAlarmePressaoTurboFieldPath = "DelayAlarmePressaoTurboFieldPath";
        public const string TpsAtuadorFordRacingFieldPath = "TpsAtuadorFordRacingFieldPath";
        public const string RpmAtuadorFordRacingFieldPath = "RpmAtuadorFordRacingFieldPath";
        /// <summary>
        /// A single key for the EGS/EBC stage setting.
        /// </summary>
        public const string EstagioEgsEbcFieldPath = "EstagioEgsEbcFieldPath";
        public const string ControleVelocidadeModoFieldPath = "ControleVelocidadeModoFieldPath";
        public const string InjecaoCorrecaoSondaMaxRetiraFieldPath = "InjecaoCorrecaoSondaMaxRetiraFieldPath";
        /// <summary>
        /// The parachute and safety cut keys each come as TPS, MAP and time targets. Parachute also
        /// has a duration key.
        /// </summary>
        public const string ParaquedasAlvoTpsFieldPath = "ParaquedasAlvoTpsFieldPath";
        public const string ParaquedasAlvoMapFieldPath = "ParaquedasAlvoMapFieldPath";
        public const string ParaquedasAlvoTempoFieldPath = "ParaquedasAlvoTempoFieldPath";
        public const string ParaquedasDuracaoFieldPath = "ParaquedasDuracaoFieldPath";
        public const string CorteSegurancaAlvoTpsFieldPath = "CorteSegurancaAlvoTpsFieldPath";
        public const string CorteSegurancaAlvoMapFieldPath = "CorteSegurancaAlvoMapFieldPath";
        public const string CorteSegurancaAlvoTempoFieldPath = "CorteSegurancaAlvoTempoFieldPath";
        /// <summary>
        /// The two scale keys and the map key go with the 5 by 5 2-step dimensions. If the map uses
        /// the flattened index pattern, its cell indexes run from 0 to 24.
        /// </summary>
        public const string MapaPonto2StepEscalaRpmFieldPath = "MapaPonto2StepEscalaRpmFieldPath";
        public const string MapaPonto2StepEscalaMapFieldPath = "MapaPonto2StepEscalaMapFieldPath";
        public const string MapaPonto2StepFieldPath = "MapaPonto2StepFieldPath";
        public const string AberturaBE2StepFieldPath = "AberturaBE2StepFieldPath";
        public const string AberturaBECtrlRotacaoFieldPath = "AberturaBECtrlRotacaoFieldPath";
        public const string FechamentoBECtrlVelFieldPath = "FechamentoBECtrlVelFieldPath";
        public const string PosicaoBEEgsFieldPath = "PosicaoBEEgsFieldPath";
        /// <summary>
        /// From here on the keys are the newer features listed among the version strings above,
        /// such as Start Stop, alignment and brake pressure control.
        /// </summary>
        public const string TempoStartStopFieldPath = "TempoStartStopFieldPath";
        public const string MotorPassoAbrirACFieldPath = "MotorPassoAbrirACFieldPath";
        public const string MotorPassoAbrirTpsAltoFieldPath = "MotorPassoAbrirTpsAltoFieldPath";
        public const string MotorPassoAbrirFrioFieldPath = "MotorPassoAbrirFrioFieldPath";
        /// <summary>
        /// Configuracoes6 is the last of the numbered configuration keys.
        /// </summary>
        public const string Configuracoes6FieldPath = "Configuracoes6FieldPath";
        /// <summary>
        /// Alignment control keys for frequency, intensity, output time and additional tries and
        /// intensity.
        /// </summary>
        public const string CtrlAlinhamentoFreqFieldPath = "CtrlAlinhamentoFreqFieldPath";
        public const string CtrlAlinhamentoIntensidadeFieldPath = "CtrlAlinhamentoIntensidadeFieldPath";
        public const string CtrlAlinhamentoTempoSaidaFieldPath = "CtrlAlinhamentoTempoSaidaFieldPath";
        public const string CtrlAlinhamentoTentativasAdicionalFieldPath = "CtrlAlinhamentoTentativasAdicionalFieldPath";
        public const string CtrlAlinhamentoIntensidadeAdicionalFieldPath = "CtrlAlinhamentoIntensidadeAdicionalFieldPath";
        /// <summary>
        /// Brake control keys for burnout target, 2-step target, frequency and intensity.
        /// </summary>
        public const string CtrlFreioAlvoBurnoutFieldPath = "CtrlFreioAlvoBurnoutFieldPath";
        public const string CtrlFreioAlvoTwoStepFieldPath = "CtrlFreioAlvoTwoStepFieldPath";
        public const string CtrlFreioFrequenciaFieldPath = "CtrlFreioFrequenciaFieldPath";
        public const string CtrlFreioIntensidadeFieldPath = "CtrlFreioIntensidadeFieldPath";
        /// <summary>
        /// Input related keys: external sensor, voltage to pressure table, filter, edge and trigger
        /// voltage.
        /// </summary>
        public const string SensorExternoFieldPath = "SensorExternoFieldPath";
        public const string TabelaRelTensaoPressaoFieldPath = "TabelaRelTensaoPressaoFieldPath";
        public const string FiltroEntradasFieldPath = "FiltroEntradasFieldPath";
        public const string BordaEntradaFieldPath = "BordaEntradaFieldPath";
        public const string EntradaTensaoDisparoFieldPath = "EntradaTensaoDisparoFieldPath";
        /// <summary>
        /// Three EGS correction keys for injection, probe target and time.
        /// </summary>
        public const string CorrecaoInjecaoEgsFieldPath = "CorrecaoInjecaoEgsFieldPath";
        public const string CorrecaoAlvoSondaEgsFieldPath = "CorrecaoAlvoSondaEgsFieldPath";
        public const string TempoCorrecaoEgsFieldPath = "TempoCorrecaoEgsFieldPath";
        /// <summary>
        /// Five punta taco keys, two of which apply during a gear change.
        /// </summary>
        public const string PuntaTacoTpsFieldPath = "PuntaTacoTpsFieldPath";
        public const string PuntaTacoDuracaoFieldPath = "PuntaTacoDuracaoFieldPath";
        public const string PuntaTacoRpmMinimoFieldPath = "PuntaTacoRpmMinimoFieldPath";
        public const string PuntaTacoDelayTrocaMarchaFieldPath = "PuntaTacoDelayTrocaMarchaFieldPath";
        public const string PuntaTacoDuracaoTrocaMarchaFieldPath = "PuntaTacoDuracaoTrocaMarchaFieldPath";
        /// <summary>
        /// Extra-stage EGS keys, counted alongside NumEstagiosExtrasEgs, which is 2.
        /// </summary>
        public const string EgsTempoCorteExtraFieldPath = "EgsTempoCorteExtraFieldPath";
        public const string EgsTempoRearmeExtraFieldPath = "EgsTempoRearmeExtraFieldPath";
        public const string EgsRotacaoRearmeExtraFieldPath = "EgsRotacaoRearmeExtraFieldPath";
        public const string ControleTracaoPontoExtraFieldPath = "ControleTracaoPontoExtraFieldPath";
        public const string ControleTracaoTempoExtraFieldPath = "ControleTracaoTempoExtraFieldPath";
        public const string FechamentoEgsExtraFieldPath = "FechamentoEgsExtraFieldPath";
        /// <summary>
        /// Phase tooth keys in two sets, Fase and Fase2, each with a start and an end.
        /// </summary>
        public const string FaseDenteInicialFieldPath = "FaseDenteInicialFieldPath";
        public const string FaseDenteFinalFieldPath = "FaseDenteFinalFieldPath";
        public const string Fase2DenteInicialFieldPath = "Fase2DenteInicialFieldPath";
        public const string Fase2DenteFinalFieldPath = "Fase2DenteFinalFieldPath";
        /// <summary>
        /// The key for the 2 extra gear ratios sized by RelacoesMarchasExtrasLength.
        /// </summary>
        public const string RelacoesMarchasExtrasFieldPath = "RelacoesMarchasExtrasFieldPath";
        /// <summary>
        /// Back pressure targets with RPM and MAP scales, sized by the 5 by 5 contrapressao
        /// constants, plus the maximum correction and the correction time.
        /// </summary>
        public const string ContraPressaoAlvosFieldPath = "ContraPressaoAlvosFieldPath";
        public const string ContraPressaoEscalaRpmFieldPath = "ContraPressaoEscalaRpmFieldPath";
        public const string ContraPressaoEscalaMapFieldPath = "ContraPressaoEscalaMapFieldPath";
        public const string ContraPressaoMaximoCorrecaoFieldPath = "ContraPressaoMaximoCorrecaoFieldPath";
        public const string ContraPressaoTempoCorrecaoFieldPath = "ContraPressaoTempoCorrecaoFieldPath";
        /// <summary>
        /// Keys for the probe model and the low and high RPM filter.
        /// </summary>
        public const string SondaModeloFieldPath = "SondaModeloFieldPath";
        public const string FiltroRpmBaixoFieldPath = "FiltroRpmBaixoFieldPath";
        public const string FiltroRpmAltoFieldPath = "FiltroRpmAltoFieldPath";
        /// <summary>
        /// A V3 delay key. DivisorTemposSaidaTemporizadaV3 below is 100, while the older
        /// timed-output divisor is 10.
        /// </summary>
        public const string SaidaTemporizadaDelayV3FieldPath = "SaidaTemporizadaDelayV3FieldPath";
        /// <summary>
        /// Ignition delay keys for hot engine, cold engine, an RPM threshold and the delay itself.
        /// </summary>
        public const string AtrasoPontoMotorQuenteFieldPath = "AtrasoPontoMotorQuenteFieldPath";
        public const string AtrasoPontoMotorFrioFieldPath = "AtrasoPontoMotorFrioFieldPath";
        public const string RotacaoAcimaFieldPath = "RotacaoAcimaFieldPath";
        public const string AtrasoPontoFieldPath = "AtrasoPontoFieldPath";
        /// <summary>
        /// Two keys for the probe target limit, one for temperature and one for the limit.
        /// </summary>
        public const string SondaAlvoLimiteTemperaturaFieldPath = "SondaAlvoLimiteTemperaturaFieldPath";
        public const string SondaAlvoLimiteFieldPath = "SondaAlvoLimiteFieldPath";
        /// <summary>
        /// Start aid keys as cold and hot pairs of temperature and time.
        /// </summary>
        public const string AuxPartidaTemperaturaFrioFieldPath = "AuxPartidaTemperaturaFrioFieldPath";
        public const string AuxPartidaTemperaturaQuenteFieldPath = "AuxPartidaTemperaturaQuenteFieldPath";
        public const string AuxPartidaTempoFrioFieldPath = "AuxPartidaTempoFrioFieldPath";
        public const string AuxPartidaTempoQuenteFieldPath = "AuxPartidaTempoQuenteFieldPath";
        /// <summary>
        /// The last field path key, for the burnout cut percentage.
        /// </summary>
        public const string BurnOutPorcentagemCorteFieldPath = "BurnOutPorcentagemCorteFieldPath";

        /************************************************************************************
        * Campo Somador e Divisor (Constantes dos campos Int)
        ************************************************************************************
        *
        * DESCRIÇÃO: Para os campos Int: Existem constantes para somar e/ou dividir o valor
        * do campo nas operações de escrita e de leitura, conforme abaixo:
        * - Somador: É sempre somado com o valor do campo, no processo de Exportação,
        * carregamento dos valores para o equipamento
        *
        * - Divisor: O valor no campo é dividido por esta constante no processo de Exportação,
        * carregamento dos valores para o equipamento
        *
        * - O valor no campo é MULTIPLICADO por esta constante no processo de Importação
        * carregamento dos valores para a grade de tela
        *
        * - Esta constante é somada a cada campo Int antes de ser enviado  do DataLogger,
        * e subtraída durante o processo de estrasferência dos valores lidos do equipamento para a grade de tela
        *
        * - Segue o exemplo abaixo:
        *          Supondo um campo Int que representa a Pressão Máxima do Turbo:
        *          1. Quando transferimos o valor contido neste campo Int (no datalogger) para a grade de tela:
        *               8 (Hexa) = 0x0008 (Hexa) -> 8/10 = 0.8 Bar
        *
        *
        * Exemplo:
        * - DivisorEscalaTemperatura = 1. Divisor específico para os campos escala temperatura.
        ************************************************************************************/
        public const int DivisorEscalaTemperatura = 1;
        /// <summary>
        /// An offset of 0 with a divisor of 1 leaves a value unchanged whichever step runs first,
        /// so 85 stays 85. Identity pairs like this let unscaled fields go through the same
        /// conversion as scaled ones.
        /// </summary>
        public const int SomadorEscalaTemperatura = 0;

        /// <summary>
        /// Another identity pair. The temperature fields through the sensor tables below all use 0
        /// and 1, so their integers pass through as stored.
        /// </summary>
        public const int SomadorAvisoTemperaturaMotor = 0;
        public const int DivisorAvisoTemperaturaMotor = 1;

        public const int SomadorTemperaturaEletroventilador = 0;
        public const int DivisorTemperaturaEletroventilador = 1;

        public const int SomadorMarchaLentaTemperatura = 0;
        public const int DivisorMarchaLentaTemperatura = 1;

        public const int SomadorInjecaoRapidaTemperatura = 0;
        public const int DivisorInjecaoRapidaTemperatura = 1;

        public const int SomadorNitroTemperaturaMinima = 0;
        public const int DivisorNitroTemperaturaMinima = 1;

        /// <summary>
        /// Identity scaling for the sensor table temperatures, next to the 100 divisor used for
        /// their voltages further down.
        /// </summary>
        public const int SomadorTemperaturaTabelasSensores = 0;
        public const int DivisorTemperaturaTabelasSensores = 1;
        /// <summary>
        /// Zero decimal places fits a divisor of 1, since 10 to the 0 is 1. If the divisor became
        /// 10, one decimal place would be needed to show the fraction.
        /// </summary>
        public const int TemperaturaTabelasSensoresDecimalPlaces = 0;

        public const int SomadorDestracaoMarcha = 0;
        /// <summary>
        /// A divisor of 10 gives one decimal place. A stored 35 corresponds to 3.5.
        /// </summary>
        public const int DivisorDestracaoMarcha = 10;

        /// <summary>
        /// Speed is unscaled here but scaled by 10 in the speed control pair below. The same kind
        /// of value uses two resolutions, so 1234 stored means 1234 in one case and 123.4 in the
        /// other.
        /// </summary>
        public const int SomadorVelocidade = 0;
        public const int DivisorVelocidade = 1;

        public const int SomadorVelocidadeCtrlVel = 0;
        public const int DivisorVelocidadeCtrlVel = 10;

        /// <summary>
        /// A divisor of 100 gives two decimal places. A stored 150 corresponds to 1.50.
        /// </summary>
        public const int DivisorEscalaPressao = 100;
        
        /// <summary>
        /// A divisor of 10, as for turbo maximum and anti-lag minimum pressure on the next lines. A
        /// stored 8 corresponds to 0.8.
        /// </summary>
        public const int DivisorPressaoBoosterControl = 10;

        public const int DivisorPressaoMaximaTurbo = 10;

        public const int DivisorAntiLagPressaoMinima = 10;

        /// <summary>
        /// The anti-lag time uses one decimal place, so a stored 25 is 2.5.
        /// </summary>
        public const int SomadorTempoAntiLag = 0;
        public const int DivisorTempoAntiLag = 10;

        /// <summary>
        /// The offset of 11 and the divisor of 10 do not commute. For a stored 9, (9 + 11) / 10 =
        /// 2.0 but 9 / 10 + 11 = 11.9, so every use has to apply them in the same order.
        /// </summary>
        public const int SomadorCheckControlPressaoOleoDesligaMotor = 11;
        public const int DivisorCheckControlPressaoOleoDesligaMotor = 10;

        /// <summary>
        /// Nitro minimum pressure and fuel minimum pressure both scale by 10 with no offset. A
        /// stored 30 is 3.0.
        /// </summary>
        public const int SomadorNitroPressaoMinima = 0;
        public const int DivisorNitroPressaoMinima = 10;

        public const int SomadorAlarmePressaoMinimaCombustivel = 0;
        public const int DivisorAlarmePressaoMinimaCombustivel = 10;

        /// <summary>
        /// Three-step target pressure uses two decimal places, while the brake pressure target on
        /// the next line uses one. The same stored 125 means 1.25 in the first case and 12.5 in the
        /// second.
        /// </summary>
        public const int DivisorPressaoAlvoThreeStep = 100;
        public const int DivisorAlvoCtrlPressaoFreio = 10;

        /// <summary>
        /// Another divisor of 100, so 250 corresponds to 2.50.
        /// </summary>
        public const int DivisorConvPressao = 100;

        /// <summary>
        /// A divisor of 1000 gives three decimal places. A stored 850 corresponds to 0.850, and the
        /// probe target correction on the next lines uses the same scale.
        /// </summary>
        public const int SomadorSondaMapa = 0;
        public const int DivisorSondaMapa = 1000;
        public const int DivisorCorrecaoAlvoSonda = 1000;

        /// <summary>
        /// TPS uses one decimal place, so a stored 455 is 45.5.
        /// </summary>
        public const int SomadorTps = 0;
        public const int DivisorTps = 10;

        /// <summary>
        /// Voltage has two resolutions. With DivisorTensao a stored 1380 is 138.0, and with
        /// DivisorTensaoShort it is 13.80.
        /// </summary>
        public const int SomadorTensao = 0;
        public const int DivisorTensao = 10;
        public const int DivisorTensaoShort = 100;

        /// <summary>
        /// An offset and a divisor of the same size. Taking the offset off first, a stored 200 maps
        /// to (200 - 100) / 100 = 1.00, and a stored 0 maps to -1.00, so values below zero can come
        /// from non-negative integers.
        /// </summary>
        public const int SomadorMap = 100;
        public const int DivisorMap = 100;

        /// <summary>
        /// Ignition point uses one decimal place, so a stored 125 is 12.5.
        /// </summary>
        public const int DivisorPontoIgnicao = 10;

        /// <summary>
        /// Injection time uses two decimal places, so a stored 1250 is 12.50.
        /// </summary>
        public const int SomadorTempoInjecao = 0;
        public const int DivisorTempoInjecao = 100;

        /// <summary>
        /// A divisor of 1 with no offset constant, so percentages and injection angles keep their
        /// integer value.
        /// </summary>
        public const int DivisorPorcentagem = 1;

        public const int DivisorAnguloInjecao = 1;

        /// <summary>
        /// The idle start and idle point values each use one decimal place. A stored 120 is 12.0.
        /// </summary>
        public const int SomadorMarchaLentaPartida = 0;
        public const int DivisorMarchaLentaPartida = 10;

        public const int SomadorMarchaLentaPonto = 0;
        public const int DivisorMarchaLentaPonto = 10;

        /// <summary>
        /// Quick injection time and hold time each use one decimal place, unlike
        /// DivisorTempoInjecaoRapida further down, which is 100.
        /// </summary>
        public const int SomadorInjecaoRapidaTempoInjecao = 0;
        public const int DivisorInjecaoRapidaTempoInjecao = 10;

        public const int SomadorInjecaoRapidaTempoManterPor = 0;
        public const int DivisorInjecaoRapidaTempoManterPor = 10;

        /************************************************************************************
        * Posição dos bits
        ************************************************************************************
        *
        * DESCRIÇÃO
        * Constantes que representam a posição dos bits dos byte, Int e Int32 utilitadas
        * quando há mais de uma informação em um campo.
        ************************************************************************************/
        public const int PosicaoBitTipoInjecaoRapida = 4;

        /// <summary>
        /// A bit position n selects the mask 1 &lt;&lt; n. Here 5 gives 0x20, and the position 4
        /// above gives 0x10. Reading one flag is (value &gt;&gt; n) &amp; 1.
        /// </summary>
        public const int PosicaoBitTipoMarchaLenta = 5;

        /// <summary>
        /// Position 7 is the top bit of an 8-bit field, mask 0x80.
        /// </summary>
        public const int PosicaoBitTipoMapaInjecao = 7;

        /// <summary>
        /// Position 5, mask 0x20. This is the same number as PosicaoBitTipoMarchaLenta, because
        /// positions only have meaning inside their own packed field.
        /// </summary>
        public const int PosicaoBitSaidaBanca5 = 5;

        /// <summary>
        /// Alignment tooth and distributor adjustment both use one decimal place, so a stored 15 is
        /// 1.5.
        /// </summary>
        public const int DivisorAlinhamentoPrimeiroDente = 10;

        public const int DivisorAjusteDistribuidor = 10;

        /// <summary>
        /// The window and both dwell pairs use no offset and one decimal place. A dwell stored as
        /// 32 is 3.2.
        /// </summary>
        public const int SomadorJanelaDistribuidor = 0;
        public const int DivisorJanelaDistribuidor = 10;
        public const int SomadorDwellInicial = 0;
        public const int DivisorDwellInicial = 10;

        public const int SomadorDwellFinal = 0;
        public const int DivisorDwellFinal = 10;

        /// <summary>
        /// PosicaoBitBordaFaseComando and PosicaoBitSincronismoFase are both 3. Two flags can share
        /// the number only by living in different packed fields.
        /// </summary>
        public const int PosicaoBitSensorRodaFonica = 2;
        public const int PosicaoBitBordaFaseComando = 3;
        public const int PosicaoBitSincronismoFase = 3;
        /// <summary>
        /// Typed byte, unlike its int neighbours. In C#, 1 &lt;&lt; PosicaoBitBordaSincronismoFase
        /// still yields an int, because the shift promotes a byte operand to int.
        /// </summary>
        public const byte PosicaoBitBordaSincronismoFase = 1;

        /// <summary>
        /// Position 4, mask 0x10.
        /// </summary>
        public const int PosicaoBitTipoSaidaIgnicao = 4;

        /// <summary>
        /// Position 0 is the lowest bit, mask 0x01, and position 5 is mask 0x20.
        /// </summary>
        public const int PosicaoBitSinalIgnicao = 0;
        public const int PosicaoBitIgnicaoMagneto = 5;

        /// <summary>
        /// Position 0, mask 0x01.
        /// </summary>
        public const int PosicaoBitTipoMapaIgnicao = 0;

        /// <summary>
        /// Position 3 (mask 0x08) for probe activation and position 1 (mask 0x02) for the probe
        /// type.
        /// </summary>
        public const int PosicaoBitSondaAtivada = 3;

        public const int PosicaoBitTipoSonda = 1;

        /// <summary>
        /// Engine temperature sensor at position 1 (mask 0x02) and air temperature sensor at
        /// position 2 (mask 0x04).
        /// </summary>
        public const int PosicaoBitSensorTemperaturaMotor = 1;

        public const int PosicaoBitSensorTemperaturaAr = 2;

        /// <summary>
        /// Position 2, mask 0x04. PosicaoBitIniciarDatalogger below uses 6, mask 0x40.
        /// </summary>
        public const int PosicaoBitIniciarDataloggerBurnout = 2;

        /// <summary>
        /// TPS cut delay uses one decimal place, so a stored 5 is 0.5.
        /// </summary>
        public const int SomadorAtrasoCorteTps = 0;
        public const int DivisorAtrasoCorteTps = 10;

        /// <summary>
        /// A divisor of 10 for the overpressure warning.
        /// </summary>
        public const int DivisorAvisoExcessoPressao = 10;

        /// <summary>
        /// The same 11 and 10 as the oil pressure pair above, but a separate pair of names.
        /// Changing one pair leaves the other unchanged.
        /// </summary>
        public const int SomadorDesligarMotorPressaoOleoMenor = 11;
        public const int DivisorDesligarMotorPressaoOleoMenor = 10;

        /// <summary>
        /// DivisorTempo and DivisorTempo10Ms are both 100, while DivisorTempo100Ms is 10. A stored
        /// 25 is 0.25 in the first two cases and 2.5 in the third.
        /// </summary>
        public const int SomadorTempo = 0;
        public const int DivisorTempo = 100;

        public const int SomadorTempo100Ms = 0;
        public const int DivisorTempo100Ms = 10;

        public const int SomadorTempo10Ms = 0;
        public const int DivisorTempo10Ms = 100;

        /// <summary>
        /// Nitro delay uses one decimal place, so 15 is 1.5.
        /// </summary>
        public const int SomadorDelayNitro = 0;
        public const int DivisorDelayNitro = 10;

        /// <summary>
        /// Position 6, mask 0x40.
        /// </summary>
        public const int PosicaoBitIniciarDatalogger = 6;

        /// <summary>
        /// Position 0, mask 0x01.
        /// </summary>
        public const int PosicaoBitAntiLagAtivo = 0;

        /// <summary>
        /// An offset with no divisor, so the value moves by one and is not scaled. The pairing of 0
        /// and 1, or of 5 and 6, depends on which side the offset is added.
        /// </summary>
        public const int SomadorCilindro = 1;

        /// <summary>
        /// Lag injection uses one decimal place.
        /// </summary>
        public const int SomadorInjecaoLag = 0;
        public const int DivisorInjecaoLag = 10;

        /// <summary>
        /// Anti-lag TPS uses identity scaling, unlike DivisorTps, which is 10.
        /// </summary>
        public const int SomadorAntiLagTps = 0;
        public const int DivisorAntiLagTps = 1;

        /// <summary>
        /// Alignment control intensity uses one decimal place.
        /// </summary>
        public const int SomadorControleAlinhamentoIntensidade = 0;
        public const int DivisorControleAlinhamentoIntensidade = 10;

        /// <summary>
        /// Battery correction uses two decimal places, so 125 is 1.25.
        /// </summary>
        public const int SomadorCorrecaoBateria = 0;
        public const int DivisorCorrecaoBateria = 100;

        /// <summary>
        /// Booster time and traction control point time each use one decimal place.
        /// </summary>
        public const int SomadorTempoBooster = 0;
        public const int DivisorTempoBooster = 10;

        public const int SomadorTempoControleTracaoPonto = 0;
        public const int DivisorTempoControleTracaoPonto = 10;

        /// <summary>
        /// Quick adjust uses one decimal place.
        /// </summary>
        public const int DivisorAjusteRapido = 10;

        /// <summary>
        /// The value 2 selects mask 0x04 if it is used as a shift count like the PosicaoBit
        /// constants.
        /// </summary>
        public const int BitCargaCorrecaoSonda = 2;

        /// <summary>
        /// Throttle TPS uses one decimal place, the same as DivisorTps but as its own constant.
        /// </summary>
        public const int SomadorBorboletaTps = 0;
        public const int DivisorBorboletaTps = 10;

        /// <summary>
        /// Positions 0, 1 and 2 (masks 0x01, 0x02 and 0x04), then 4 on a later line, so position 3
        /// is not named in this group.
        /// </summary>
        public const int PosicaoBitDesabilitarRpmBe = 0;
        public const int PosicaoBitArCondicionadoBe = 1;
        public const int PosicaoBitLimitadorRotacaoBe = 2;

        /// <summary>
        /// Position 4, mask 0x10.
        /// </summary>
        public const int PosicaoBitAutomaticaBe = 4;

        /// <summary>
        /// Position 5, mask 0x20.
        /// </summary>
        public const int PosicaoBitAtivacaoNitro = 5;

        /// <summary>
        /// Two runs of positions start here. The first, down to PosicaoBitModoFuncaoStartStop,
        /// covers 0 to 7 and fills one byte. The second restarts at 0 with
        /// PosicaoBitAtivarTransBrake2Step, so the two runs refer to different packed fields.
        /// </summary>
        public const int PosicaoBitEnablePorcentagemNitroMarchas = 0;

        public const int PosicaoBitSaidaTemporizadaAcionarComReducaoDaCarga = 1;

        public const int PosicaoBitControleVelocidadeAtivacao = 2;

        public const int PosicaoBitFaseMultiDentes = 3;

        public const int PosicaoBitParaquedasAcionarComReducaoDaCarga = 4;
        public const int PosicaoBitCorteSegurancaAcionarComReducaoDaCarga = 5;
        public const int PosicaoBit2StepModoAvancado = 6;
        public const int PosicaoBitModoFuncaoStartStop = 7;
        /// <summary>
        /// In this second run positions 0 to 4, 6, 7 and 8 are named, and 5 is not.
        /// </summary>
        public const int PosicaoBitAtivarTransBrake2Step = 0;
        public const int PosicaoBitAtivarTransBrake3Step = 1;
        public const int PosicaoBitAtivarControleAlinhamento2Step = 2;
        public const int PosicaoBitAtivarControleAlinhamento3Step = 3;
        public const int PosicaoBitEixoLeituraVelocidade = 4;
        public const int PosicaoBitModoDelayNitroPwm = 6;
        public const int PosicaoBitManterCorteBotaoApertado = 7;
        /// <summary>
        /// Position 8 is mask 1 &lt;&lt; 8 = 0x100, or 256, which does not fit in a byte. The field
        /// holding this flag needs at least 9 bits.
        /// </summary>
        public const int PosicaoBitSaidaTemporizadaAcionamentoInvertido = 8;

        /// <summary>
        /// The V1 cut time uses one decimal place and V2 uses two, so a stored 150 is 15.0 under V1
        /// and 1.50 under V2.
        /// </summary>
        public const int SomadorTempoCorteArrancada = 0;
        public const int DivisorTempoCorteArrancada = 10;
        public const int DivisorTempoCorteArrancadaV2 = 100;

        /// <summary>
        /// Engine off after 2-step uses one decimal place.
        /// </summary>
        public const int SomadorDesligarMotorAposTwoStep = 0;
        public const int DivisorDesligarMotorAposTwoStep = 10;

        /// <summary>
        /// Speed control time uses two decimal places, so 250 is 2.50.
        /// </summary>
        public const int SomadorTempoControleVeloc = 0;
        public const int DivisorTempoControleVeloc = 100;

        /// <summary>
        /// Ratios use two decimal places, so a stored 385 is 3.85.
        /// </summary>
        public const int SomadorRelacao = 0;
        public const int DivisorRelacao = 100;

        /// <summary>
        /// Length uses one decimal place.
        /// </summary>
        public const int SomadorComprimento = 0;
        public const int DivisorComprimento = 10;

        /// <summary>
        /// Warm-up cut time uses one decimal place.
        /// </summary>
        public const int SomadorTempoCorteAquecimenro = 0;
        public const int DivisorTempoCorteAquecimenro = 10;

        /// <summary>
        /// EGS time uses three decimal places, so a stored 1500 is 1.500.
        /// </summary>
        public const int SomadorTempoEgs = 0;
        public const int DivisorTempoEgs = 1000;

        /// <summary>
        /// EBC-named positions here are 0, 2, 4 and 5. PosicaoBitControleFreioAtivarSaida takes 1
        /// between them, and positions 3 and 7 appear further down.
        /// </summary>
        public const int PosicaoBitEbcTipoBuscaoPressao = 0;
        public const int PosicaoBitControleFreioAtivarSaida = 1;
        public const int PosicaoBitEbcIniciarDatalogger = 2;
        public const int PosicaoBitEbcAcionamentoParaquedasAtivo = 4;
        public const int PosicaoBitEbcControlePressaoTracaoTipoControle = 5;

        /// <summary>
        /// EBC pressure uses two decimal places.
        /// </summary>
        public const int DivisorEbcPressao = 100;

        /// <summary>
        /// A multiplier rather than a divisor. Scaling 5 by 10 gives 50, and dividing by 10
        /// reverses it.
        /// </summary>
        public const int TracaoTempoTrocaMultiplicador = 10;
        /// <summary>
        /// Positions 6 and 7 (masks 0x40 and 0x80), followed by 4, 5, 6 and 7 on the next lines.
        /// The repeated 6 and 7 have to belong to different packed fields.
        /// </summary>
        public const int PosicaoBitTipoMotor = 6;
        public const int PosicaoBitNitroPwmCargaMapa = 7;
        public const int PosicaoBitComandoVariavelCargaMapa = 4;
        public const int PosicaoBitComandoVariavelModoAcionamento = 5;
        public const int PosicaoBitComandoVariavelTipoControle = 6;
        public const int PosicaoBitEnviarMedidores = 7;

        /// <summary>
        /// Position 1, mask 0x02.
        /// </summary>
        public const int PosicaoBitBordaSensorRotacao = 1;
        /// <summary>
        /// Position 3 (mask 0x08) and position 7 (mask 0x80). Both are EBC-named, alongside the EBC
        /// positions listed earlier.
        /// </summary>
        public const int PosicaoBitEbcControlePressaoTracaoAtivo = 3;
        public const int PosicaoBitEbcControlePressaoTracaoTempoTodo = 7;
        /// <summary>
        /// Position 3, mask 0x08.
        /// </summary>
        public const int PosicaoBitAcionamentoBooster = 3;

        /// <summary>
        /// Sensor table voltages use two decimal places, so a stored 450 is 4.50, while their
        /// temperatures use identity scaling.
        /// </summary>
        public const int DivisorVoltagemTabelasSensores = 100;

        /// <summary>
        /// V1 uses position 4 (mask 0x10) and V2 uses position 2 (mask 0x04).
        /// </summary>
        public const int PosicaoBitAcionamentoArCondEletroV1 = 4;
        public const int PosicaoBitAcionamentoArCondEletroV2 = 2;

        /// <summary>
        /// Quick injection time uses two decimal places here, against one for
        /// DivisorInjecaoRapidaTempoInjecao.
        /// </summary>
        public const int SomadorTempoInjecaoRapida = 0;
        public const int DivisorTempoInjecaoRapida = 100;

        /// <summary>
        /// The traction speed factor uses two decimal places, so 105 is 1.05.
        /// </summary>
        public const int SomadorFatorVelocidadeTracao = 0;
        public const int DivisorFatorVelocidadeTracao = 100;

        /// <summary>
        /// Identity scaling with zero decimal places, which agree because 10 to the 0 equals the
        /// divisor of 1.
        /// </summary>
        public const int SomadorVelocidadeFatorVelocidadeTracao = 0;
        public const int DivisorVelocidadeFatorVelocidadeTracao = 1;
        public const int DecimalPlacesVelocidadeFatorVelocidadeTracao = 0;

        /// <summary>
        /// Actuator calibration time uses one decimal place.
        /// </summary>
        public const int SomadorTempoCalibracaoAtuadores = 0;
        public const int DivisorTempoCalibracaoAtuadores = 10;

        /// <summary>
        /// MAP triggering uses one decimal place, unlike DivisorMap, which is 100 with an offset of
        /// 100.
        /// </summary>
        public const int SomadorAcionamentoMAP = 0;
        public const int DivisorAcionamentoMAP = 10;

        /// <summary>
        /// Timed output times use one decimal place, while the V3 divisor uses two. A stored 25 is
        /// 2.5 under the first and 0.25 under V3.
        /// </summary>
        public const int SomadorTemposSaidaTemporizada = 0;
        public const int DivisorTemposSaidaTemporizada = 10;
        public const int DivisorTemposSaidaTemporizadaV3 = 100;

        /// <summary>
        /// Parachute triggering uses one decimal place.
        /// </summary>
        public const int SomadorParaquedasAcionamentoApos = 0;
        public const int DivisorParaquedasAcionamentoApos = 10;

        /// <summary>
        /// The probe target limit uses two decimal places, so a stored 85 is 0.85.
        /// </summary>
        public const int SomadorSondaAlvoLimite = 0;
        public const int DivisorSondaAlvoLimite = 100;
    }
}
