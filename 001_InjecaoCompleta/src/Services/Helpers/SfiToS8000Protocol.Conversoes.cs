/*
 * Turns raw SFI fields, scales and maps into the decimal values and map objects of the S8000
 * model. Each scalar field goes through DoCampo with the offset and divisor pair named after it.
 * The map builders wrap those scalar conversions in cell factories and hand them to SfiProtocol,
 * which builds the map itself. Cases whose encoding is the same in both formats are passed
 * straight to SfiProtocol. The output option tables are computed once, when the static fields are
 * initialized.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;
using InjecaoCompleta.Settings;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// Conversões do formato SFI: os campos são sem sinal, com o deslocamento do Somador (ponto e ângulo 32767,
    /// porcentagens 127, temperaturas 20, pressões 10 ou 11, escala de MAP 100). O que não muda de um formato para o
    /// outro é feito por <see cref="SfiProtocol"/>.
    /// </summary>
    internal partial class SfiToS8000Protocol
    {
        private static readonly FuncaoEntradaOption[] EntradasCompartilhadas = SfiProtocol.EntradasCompartilhadas;

        /// <summary>
        /// Each table lists the output functions the SFI offers on one group of outputs, chosen by
        /// the color and wire range given to OpcoesSaida: Saida12Options keeps those the attribute
        /// ties to yellow wire 5 only, and Saidas13To16Options those on yellow wires 1 to 4.
        /// </summary>
        private static readonly FuncaoSaidaOption[] Saidas1To7Options = OpcoesSaida(OutputColorOption.Gray, 1, 7);
        private static readonly FuncaoSaidaOption[] Saida8Options = OpcoesSaida(OutputColorOption.Gray, 8, 8);
        private static readonly FuncaoSaidaOption[] Saidas9To11Options = OpcoesSaida(OutputColorOption.Gray, 9, 11);
        private static readonly FuncaoSaidaOption[] Saida12Options = OpcoesSaida(OutputColorOption.Yellow, 5, 5);
        private static readonly FuncaoSaidaOption[] Saidas13To16Options = OpcoesSaida(OutputColorOption.Yellow, 1, 4);
        private static readonly FuncaoSaidaOption[] Saidas17To24Options = OpcoesSaida(OutputColorOption.Blue, 1, 8);

        /// <summary>
        /// Maps every SFI output function onto the model's enum with CorrectFuncaoSaidaOption and
        /// drops repeats. It then keeps SemFuncao plus each option that
        /// FuncaoSaidaOptionWireOptionAttribute ties to color cor on some wire from primeira to
        /// ultima inclusive.
        /// </summary>
        private static FuncaoSaidaOption[] OpcoesSaida(OutputColorOption cor, int primeira, int ultima)
        {
            // The full list of model values is built once per call and handed to
            // CorrectFuncaoSaidaOption for each SFI value.
            var todas = Enum.GetValues(typeof(FuncaoSaidaOption)).Cast<FuncaoSaidaOption>().ToArray();
            // Distinct keeps the first occurrence of each model value. When two SFI functions map
            // to the same option, it appears once, in the place of its first SFI value.
            var doSfi = Enum.GetValues(typeof(SfiFuncaoSaidaOption)).Cast<SfiFuncaoSaidaOption>()
                .Select(n => CorrectFuncaoSaidaOption(n, todas))
                .Distinct();
            // SemFuncao passes whatever the wire. For every other option, Range(primeira, ultima -
            // primeira + 1) lists the wire numbers (9 to 11 gives 9, 10, 11), and a match on one
            // of them is enough.
            return doSfi
                .Where(n => n == FuncaoSaidaOption.SemFuncao
                    || Enumerable.Range(primeira, ultima - primeira + 1).Any(i => FuncaoSaidaOptionWireOptionAttribute.IsOption(n, cor, i)))
                .ToArray();
        }

        private static void NotifyProgress<T>(IProgress<T> progress, Func<int, T> progressFactory, int porcentagem)
        {
            SfiProtocol.NotifyProgress(progress, progressFactory, porcentagem);
        }

        /// <summary>Compara versões do SFI ("3.88") parte a parte, como números.</summary>
        private static int VersionCompare(string versao1, string versao2)
        {
            var partes1 = versao1.Split('.');
            var partes2 = versao2.Split('.');
            // Missing parts count as 0, so "3.88" and "3.88.0" compare equal. Parts are compared
            // as numbers, so "3.88" is later than "3.9" because 88 > 9.
            for (int i = 0; i < Math.Max(partes1.Length, partes2.Length); i++)
            {
                // A part that is not an integer, such as one with a letter suffix, makes int.Parse
                // throw.
                var parte1 = i < partes1.Length ? int.Parse(partes1[i]) : 0;
                var parte2 = i < partes2.Length ? int.Parse(partes2[i]) : 0;
                if (parte1 != parte2)
                {
                    // Returns at the first differing part: negative when versao1 is earlier,
                    // positive when it is later. Later parts are not read.
                    return parte1.CompareTo(parte2);
                }
            }
            return 0;
        }

        private static bool ConvertToBool(ushort valor, int posicao)
        {
            return SfiProtocol.ConvertToBool(valor, posicao);
        }

        /// <summary>
        /// Every scalar conversion in this class goes through here, so a field's meaning is fixed
        /// only by the offset and divisor pair it is given.
        /// </summary>
        private static decimal DoCampo(decimal campo, int somador, int divisor)
        {
            return SfiProtocol.DoCampo(campo, somador, divisor);
        }

        #region Campos

        /// <summary>
        /// Each Coerce method pairs one raw field with its own offset and divisor constants.
        /// Changing one of those constants changes every caller that reads that kind of field.
        /// </summary>
        public static decimal CoercePontoIgnicao(ushort campo)
        {
            return DoCampo(campo, SomadorPontoIgnicao, DivisorPontoIgnicao);
        }

        public static decimal CoerceAjusteRapido(ushort campo)
        {
            return DoCampo(campo, SomadorAjusteRapido, DivisorAjusteRapido);
        }

        public static decimal CoerceBorboletaTps(ushort campo)
        {
            return DoCampo(campo, SomadorBorboletaTps, DivisorBorboletaTps);
        }

        public static decimal CoerceComprimento(ushort campo)
        {
            return DoCampo(campo, SomadorComprimento, DivisorComprimento);
        }

        public static decimal CoerceRelacao(ushort campo)
        {
            return DoCampo(campo, SomadorRelacao, DivisorRelacao);
        }

        public static decimal CoerceVelocidadeDestracaoMarchaToDecimal(ushort campo)
        {
            return DoCampo(campo, SomadorVelocidade, DivisorVelocidade);
        }

        public static decimal CoerceVoltagemTabelasSensores(ushort campo)
        {
            return DoCampo(campo, SomadorVoltagemTabelasSensores, DivisorVoltagemTabelasSensores);
        }

        /// <summary>
        /// The byte field widens to decimal. The scaled value then goes through
        /// SfiProtocol.DeCelsius, as every temperature converted in this class does.
        /// </summary>
        public static decimal CoerceTemperaturaEletroventiladorToDecimal(byte campo)
        {
            return SfiProtocol.DeCelsius(DoCampo(campo, SomadorTemperaturaEletroventilador, DivisorTemperaturaEletroventilador));
        }

        public static decimal CoerceTemperaturaTabelasSensoresToDecimal(ushort campo)
        {
            return SfiProtocol.DeCelsius(DoCampo(campo, SomadorTemperaturaTabelasSensores, DivisorTemperaturaTabelasSensores));
        }

        #endregion

        #region Escalas e mapas

        public static IList<RPM> ConvertLinhasRotacao(ushort[] rotacoes)
        {
            return SfiProtocol.ConvertLinhasRotacao(rotacoes);
        }

        public static IList<TPS> ConvertColunasTps(ushort[] colunas)
        {
            // Columns are converted in order, one TPS per raw value; an empty array gives an empty
            // list.
            return colunas.Select(n => new TPS(DoCampo(n, SomadorTps, DivisorTps))).ToList();
        }

        public static IList<MAP> ConvertColunasMap(ushort[] colunas)
        {
            // Scale columns use their own pair, SomadorEscalaPressao and DivisorEscalaPressao, not
            // the pairs of the single pressure settings.
            return colunas.Select(n => new MAP(DoCampo(n, SomadorEscalaPressao, DivisorEscalaPressao))).ToList();
        }

        public static IList<Temperatura> ConvertColunasTemperatura(ushort[] colunas)
        {
            // The unit is read from the settings once per call, and every Temperatura in the list
            // is tagged with it. Later changes to the setting do not touch lists already built.
            var unidade = InjecaoCompletaSettings.Default.TemperatureUnit;
            return colunas
                .Select(n => new Temperatura(SfiProtocol.DeCelsius(DoCampo(n, SomadorEscalaTemperatura, DivisorEscalaTemperatura))) { ValueUnit = unidade })
                .ToList();
        }

        public static IList<Bateria> ConvertColunasBateria(decimal[] tensoes)
        {
            return SfiProtocol.ConvertColunasBateria(tensoes);
        }

        public static IList<CargaCorrecaoNitro> ConvertToColunasCargaCorrecaoNitro(ushort[] colunas)
        {
            return SfiProtocol.ConvertToColunasCargaCorrecaoNitro(colunas);
        }

        public static IMapa<OperablePontoIgnicao, TCarga, TLinha> ConvertToMapaIgnicao<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, ushort[,] pontos)
        {
            // The factory converts pontos[i, j] for whatever row i and column j it is called with,
            // so an index past the array's bounds throws IndexOutOfRangeException.
            return SfiProtocol.ConvertToMapa<OperablePontoIgnicao, TCarga, TLinha>(linhas, colunas,
                (i, j) => new OperablePontoIgnicao(CoercePontoIgnicao(pontos[i, j])));
        }

        public static IMapa<OperablePontoIgnicao, TCarga, TLinha> ConvertToMapaIgnicao<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, OperablePontoIgnicao[,] pontos)
        {
            // Takes points already converted, for example by ConvertToPontoIgnicao, and leaves the
            // whole map to SfiProtocol.
            return SfiProtocol.ConvertToMapaIgnicao(linhas, colunas, pontos);
        }

        public static IMapa<OperablePontoIgnicao, TCarga, RPM> ConvertToMapaIgnicao<TCarga>(IList<TCarga> colunas, ushort[] pontos)
        {
            // A one-row map: only the column index j reaches the factory, and RPM is the row type.
            return SfiProtocol.ConvertToMapaLinha<OperablePontoIgnicao, TCarga, RPM>(colunas,
                j => new OperablePontoIgnicao(CoercePontoIgnicao(pontos[j])));
        }

        public static OperablePontoIgnicao[,] ConvertToPontoIgnicao(ushort[,] pontos)
        {
            // Converts eagerly into a new array of the same shape, so a 16 by 16 field gives 16 by
            // 16 points; a zero dimension gives an empty array.
            var resultado = new OperablePontoIgnicao[pontos.GetLength(0), pontos.GetLength(1)];
            for (int i = 0; i < pontos.GetLength(0); i++)
            {
                for (int j = 0; j < pontos.GetLength(1); j++)
                {
                    resultado[i, j] = new OperablePontoIgnicao(CoercePontoIgnicao(pontos[i, j]));
                }
            }
            return resultado;
        }

        public static IMapa<OperableTempoInjecao, TCarga, TLinha> ConvertToMapaInjecao<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, ushort[,] tempos)
        {
            return SfiProtocol.ConvertToMapaInjecao(linhas, colunas, tempos);
        }

        public static IMapa<OperableTempoInjecao, TCarga, RPM> ConvertToMapaInjecao<TCarga>(IList<TCarga> colunas, ushort[] tempos)
        {
            return SfiProtocol.ConvertToMapaInjecao<TCarga, RPM>(colunas, tempos);
        }

        public static IMapa<OperableTempoInjecao, TCarga, TLinha> ConvertToMapaInjecaoPwm<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, ushort[,] tempos)
        {
            return SfiProtocol.ConvertToMapaInjecaoPwm(linhas, colunas, tempos);
        }

        public static IMapa<OperableCorrecao, TCarga, RPM> ConvertToMapaCorrecao<TCarga>(IList<TCarga> colunas, byte[] correcoes)
        {
            // Each byte is read as a percentage with the percentage pair, one value per column in
            // a single row.
            return SfiProtocol.ConvertToMapaLinha<OperableCorrecao, TCarga, RPM>(colunas,
                j => new OperableCorrecao(DoCampo(correcoes[j], SomadorPorcentagem, DivisorPorcentagem)));
        }

        public static IMapa<CorrecaoNitro, TCarga, TLinha> ConvertToMapaCorrecao<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, CorrecaoNitro[,] correcoes)
        {
            return SfiProtocol.ConvertToMapaCorrecao(linhas, colunas, correcoes);
        }

        public static CorrecaoNitro[,] ConvertToOperableCorrecaoPositiva(byte[,] correcoes)
        {
            return SfiProtocol.ConvertToOperableCorrecaoPositiva(correcoes);
        }

        public static IMapa<OperableAnguloInjecao, RPM, RPM> ConvertToMapaAnguloInjecao(IList<RPM> colunas, ushort[] angulos)
        {
            // Angles use their own offset and divisor, not the ignition-point pair.
            return SfiProtocol.ConvertToMapaLinha<OperableAnguloInjecao, RPM, RPM>(colunas,
                j => new OperableAnguloInjecao(DoCampo(angulos[j], SomadorAnguloInjecao, DivisorAnguloInjecao)));
        }

        public static IMapa<OperableCorrecaoBateria, Bateria, RPM> ConvertToMapaCorrecaoBateria(IList<Bateria> colunas, byte[] tempos)
        {
            // Battery corrections are bytes scaled with their own pair, one per battery column.
            return SfiProtocol.ConvertToMapaLinha<OperableCorrecaoBateria, Bateria, RPM>(colunas,
                j => new OperableCorrecaoBateria(DoCampo(tempos[j], SomadorCorrecaoBateria, DivisorCorrecaoBateria)));
        }

        public static OperableSonda[,] ConvertToSondaMatrix(ushort[,] sonda)
        {
            return SfiProtocol.ConvertToSondaMatrix(sonda);
        }

        public static MapaSonda<T> ConvertToMapaSonda<T>(IList<RPM> linhas, IList<T> colunas, OperableSonda[,] sonda)
        {
            return SfiProtocol.ConvertToMapaSonda(linhas, colunas, sonda);
        }

        public static IMapa<OperableCorrecaoDecimal, RPM, RPM> ConvertToAjusteRapidoInjecaoCilindro(IList<RPM> rotacoes,
            byte cilindro, ushort[,] ajustes)
        {
            // Reads row cilindro of ajustes, one value per rotation column j. cilindro is used as
            // an index exactly as given, so it must be below ajustes.GetLength(0).
            return SfiProtocol.ConvertToMapaLinha<OperableCorrecaoDecimal, RPM, RPM>(rotacoes,
                j => new OperableCorrecaoDecimal(CoerceAjusteRapido(ajustes[cilindro, j])));
        }

        public static IMapa<OperablePontoIgnicao, RPM, RPM> ConvertToAjusteRapidoIgnicaoCilindro(IList<RPM> rotacoes,
            byte cilindro, ushort[,] ajustes)
        {
            // Same layout as the injection trim above, but each value is read as an ignition point
            // through CoercePontoIgnicao.
            return SfiProtocol.ConvertToMapaLinha<OperablePontoIgnicao, RPM, RPM>(rotacoes,
                j => new OperablePontoIgnicao(CoercePontoIgnicao(ajustes[cilindro, j])));
        }

        #endregion
    }
}
