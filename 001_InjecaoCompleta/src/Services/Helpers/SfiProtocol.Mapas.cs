/*
 * Converts the equipment's raw arrays into the model's scales and maps, and converts the ignition
 * lag and lambda-probe maps back into arrays. Scales are built by passing each raw value through
 * DoCampo with the matching adder and divisor constants. Maps are filled by ConvertToMapa, which
 * calls a per-cell function with the row and column positions; single-row maps go through
 * ConvertToMapaLinha with one default row. The back-conversions walk a map's rows and cells in
 * enumeration order into arrays of fixed size. Battery correction and temperature results also
 * depend on the module version and on the user's temperature unit setting.
 */
using System.Collections.Generic;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;
using InjecaoCompleta.Settings;
using Semver;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// Escalas e mapas: as grades do equipamento (linha x coluna) nos mapas do modelo e de volta. Os mapas de uma linha só
    /// (correções por temperatura, TPS, MAP, rotação) têm uma linha sem valor (a escala fica nas colunas).
    /// </summary>
    internal static partial class SfiProtocol
    {
        /// <summary>Tensões da escala da correção por bateria (V): o equipamento não grava a escala.</summary>
        private static readonly decimal[] TensoesBateria = { 8m, 9m, 10m, 11m, 12m, 13m, 14m, 15m };

        #region Escalas

        public static IList<RPM> ConvertLinhasRotacao(ushort[] rotacoes)
        {
            // Each value becomes an RPM unchanged, with no scaling.
            return rotacoes.Select(n => new RPM(n)).ToList();
        }

        public static IList<TPS> ConvertColunasTps(ushort[] colunas)
        {
            return colunas.Select(n => new TPS(DoCampo(n, SomadorTps, DivisorTps))).ToList();
        }

        public static IList<MAP> ConvertColunasMap(short[] colunas)
        {
            // Pressure scale values have no offset, only the scale divisor.
            return colunas.Select(n => new MAP(DoCampo(n, 0, DivisorEscalaPressao))).ToList();
        }

        public static IList<Temperatura> ConvertColunasTemperatura(short[] colunas)
        {
            // The unit comes from the settings at the time of the call, so the same raw array
            // converts differently if the user changes the unit. The values are scaled, converted
            // from Celsius and tagged with that unit.
            var unidade = InjecaoCompletaSettings.Default.TemperatureUnit;
            return colunas
                .Select(n => new Temperatura(DeCelsius(DoCampo(n, SomadorEscalaTemperatura, DivisorEscalaTemperatura))) { ValueUnit = unidade })
                .ToList();
        }

        public static IList<Bateria> ConvertColunasBateria(decimal[] tensoes)
        {
            // With no array given, the fixed 8 to 15 V table is used. Either source is capped at
            // NumColunasBateria, and a shorter array simply gives fewer columns.
            return (tensoes ?? TensoesBateria).Take(NumColunasBateria).Select(n => new Bateria(n)).ToList();
        }

        public static IList<CargaCorrecaoNitro> ConvertToColunasCargaCorrecaoNitro(ushort[] colunas)
        {
            // The raw loads are kept without scaling.
            return colunas.Select(n => new CargaCorrecaoNitro(n)).ToList();
        }

        #endregion

        #region Mapas

        /// <summary>
        /// dado gets positions rather than scale values, so the source array must be at least
        /// linhas.Count by colunas.Count or the call throws. Cells are filled row by row.
        /// </summary>
        internal static IMapa<TData, TCarga, TLinha> ConvertToMapa<TData, TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, System.Func<int, int, TData> dado)
        {
            IMapa<TData, TCarga, TLinha> mapa = new Mapa<TData, TCarga, TLinha>();
            for (int i = 0; i < linhas.Count; i++)
            {
                for (int j = 0; j < colunas.Count; j++)
                {
                    mapa[linhas[i], colunas[j]] = dado(i, j);
                }
            }
            return mapa;
        }

        internal static IMapa<TData, TCarga, TLinha> ConvertToMapaLinha<TData, TCarga, TLinha>(IList<TCarga> colunas,
            System.Func<int, TData> dado)
            where TLinha : new()
        {
            // The single row is a default-constructed TLinha, so the row index is always 0 and
            // dado sees only the column position.
            return ConvertToMapa<TData, TCarga, TLinha>(new[] { new TLinha() }, colunas, (i, j) => dado(j));
        }

        public static IMapa<OperablePontoIgnicao, TCarga, TLinha> ConvertToMapaIgnicao<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, short[,] pontos)
        {
            return ConvertToMapa<OperablePontoIgnicao, TCarga, TLinha>(linhas, colunas,
                (i, j) => new OperablePontoIgnicao(CoercePontoIgnicao(pontos[i, j])));
        }

        public static IMapa<OperablePontoIgnicao, TCarga, TLinha> ConvertToMapaIgnicao<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, OperablePontoIgnicao[,] pontos)
        {
            // Takes points already converted by ConvertToPontoIgnicao instead of raw shorts.
            return ConvertToMapa<OperablePontoIgnicao, TCarga, TLinha>(linhas, colunas, (i, j) => pontos[i, j]);
        }

        public static IMapa<OperablePontoIgnicao, TCarga, TLinha> ConvertToMapaIgnicao<TCarga, TLinha>(IList<TCarga> colunas,
            short[] pontos)
            where TLinha : new()
        {
            return ConvertToMapaLinha<OperablePontoIgnicao, TCarga, TLinha>(colunas,
                j => new OperablePontoIgnicao(CoercePontoIgnicao(pontos[j])));
        }

        public static OperablePontoIgnicao[,] ConvertToPontoIgnicao(short[,] pontos)
        {
            // The result has the array's own dimensions, not the lengths of any scale.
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

        public static short[,] ConvertMapaDefasagemBack<TCarga, TLinha>(IMapa<OperablePontoIgnicao, TCarga, TLinha> mapa)
        {
            // The size is fixed by the device layout: extra rows or cells in the map are dropped,
            // and missing ones stay 0.
            var pontos = new short[NumLinhasDefasagemIgnicao, NumColunasDefasagemIgnicao];
            int i = 0;
            foreach (var linha in mapa.AsGenericEnumerable().Take(NumLinhasDefasagemIgnicao))
            {
                int j = 0;
                foreach (var item in linha.AsGenericEnumerable().Take(NumColunasDefasagemIgnicao))
                {
                    pontos[i, j++] = CoercePontoIgnicaoBack(item.Data.Ponto);
                }
                i++;
            }
            return pontos;
        }

        /// <summary>Mapas de injeção das bancadas, cujas células podem ser mostradas alternadas (tempo dobrado).</summary>
        public static IMapa<OperableTempoInjecao, TCarga, TLinha> ConvertToMapaInjecao<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, ushort[,] tempos)
        {
            // Each raw time is scaled with the injection adder and divisor before it is wrapped.
            return ConvertToMapa<OperableTempoInjecao, TCarga, TLinha>(linhas, colunas,
                (i, j) => new AlternableTempoInjecao(DoCampo(tempos[i, j], SomadorTempoInjecao, DivisorTempoInjecao)));
        }

        public static IMapa<OperableTempoInjecao, TCarga, TLinha> ConvertToMapaInjecao<TCarga, TLinha>(IList<TCarga> colunas,
            ushort[] tempos)
            where TLinha : new()
        {
            return ConvertToMapaLinha<OperableTempoInjecao, TCarga, TLinha>(colunas,
                j => new AlternableTempoInjecao(DoCampo(tempos[j], SomadorTempoInjecao, DivisorTempoInjecao)));
        }

        /// <summary>Mapas 3 e 4 de injeção, que o comando variável e o nitro também usam como PWM: nunca alternados.</summary>
        public static IMapa<OperableTempoInjecao, TCarga, TLinha> ConvertToMapaInjecaoPwm<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, ushort[,] tempos)
        {
            // Same scaling as ConvertToMapaInjecao, but the cells are PWM times rather than
            // alternable ones.
            return ConvertToMapa<OperableTempoInjecao, TCarga, TLinha>(linhas, colunas,
                (i, j) => new TempoInjecaoPwm(DoCampo(tempos[i, j], SomadorTempoInjecao, DivisorTempoInjecao)));
        }

        public static IMapa<OperableCorrecao, TCarga, TLinha> ConvertToMapaCorrecao<TCarga, TLinha>(IList<TCarga> colunas,
            sbyte[] correcoes)
            where TLinha : new()
        {
            // Corrections are signed bytes scaled by the percentage divisor, with no offset.
            return ConvertToMapaLinha<OperableCorrecao, TCarga, TLinha>(colunas,
                j => new OperableCorrecao(DoCampo(correcoes[j], 0, DivisorPorcentagem)));
        }

        public static IMapa<CorrecaoNitro, TCarga, TLinha> ConvertToMapaCorrecao<TCarga, TLinha>(IList<TLinha> linhas,
            IList<TCarga> colunas, CorrecaoNitro[,] correcoes)
        {
            return ConvertToMapa<CorrecaoNitro, TCarga, TLinha>(linhas, colunas, (i, j) => correcoes[i, j]);
        }

        public static CorrecaoNitro[,] ConvertToOperableCorrecaoPositiva(byte[,] correcoes)
        {
            var resultado = new CorrecaoNitro[correcoes.GetLength(0), correcoes.GetLength(1)];
            for (int i = 0; i < correcoes.GetLength(0); i++)
            {
                for (int j = 0; j < correcoes.GetLength(1); j++)
                {
                    // Raw bytes are passed through without scaling.
                    resultado[i, j] = new CorrecaoNitro(correcoes[i, j]);
                }
            }
            return resultado;
        }

        public static IMapa<OperableAnguloInjecao, TCarga, TLinha> ConvertToMapaAnguloInjecao<TCarga, TLinha>(IList<TCarga> colunas,
            short[] angulos)
            where TLinha : new()
        {
            // Angles are scaled by the angle divisor only.
            return ConvertToMapaLinha<OperableAnguloInjecao, TCarga, TLinha>(colunas,
                j => new OperableAnguloInjecao(DoCampo(angulos[j], 0, DivisorAnguloInjecao)));
        }

        public static IMapa<OperableCorrecaoBateria, TCarga, TLinha> ConvertToMapaCorrecaoBateria<TCarga, TLinha>(IList<TCarga> colunas,
            byte[] tempos, SemVersion versao)
            where TLinha : new()
        {
            return ConvertToMapaLinha<OperableCorrecaoBateria, TCarga, TLinha>(colunas,
                j => new OperableCorrecaoBateria(DoCampo(CorrecaoBateriaComSinal(versao) ? (sbyte)tempos[j] : (int)tempos[j],
                    SomadorCorrecaoBateria, DivisorCorrecaoBateria)));
        }

        public static OperableSonda[,] ConvertToSondaMatrix(ushort[,] sonda)
        {
            var resultado = new OperableSonda[sonda.GetLength(0), sonda.GetLength(1)];
            for (int i = 0; i < sonda.GetLength(0); i++)
            {
                for (int j = 0; j < sonda.GetLength(1); j++)
                {
                    // Probe values are scaled with the probe map's adder and divisor.
                    resultado[i, j] = new OperableSonda(DoCampo(sonda[i, j], SomadorSondaMapa, DivisorSondaMapa));
                }
            }
            return resultado;
        }

        /// <summary>O mapa de sonda por TPS usa as primeiras colunas da mesma grade do mapa por MAP.</summary>
        public static MapaSonda<T> ConvertToMapaSonda<T>(IList<RPM> linhas, IList<T> colunas, OperableSonda[,] sonda)
        {
            // Cells are taken by position, so a TPS scale narrower than the array reads only the
            // leading columns.
            var mapa = new MapaSonda<T>();
            for (int i = 0; i < linhas.Count; i++)
            {
                for (int j = 0; j < colunas.Count; j++)
                {
                    mapa[linhas[i], colunas[j]] = sonda[i, j];
                }
            }
            return mapa;
        }

        public static ushort[,] ConvertMapaSondaBack<T>(MapaSonda<T> mapa)
        {
            // Always NumLinhasMapas by NumColunasSonda: a narrower map leaves its missing columns
            // at 0, and extra rows or columns are dropped.
            var sonda = new ushort[NumLinhasMapas, NumColunasSonda];
            int i = 0;
            foreach (var linha in mapa.AsGenericEnumerable().Take(NumLinhasMapas))
            {
                int j = 0;
                foreach (var item in linha.AsGenericEnumerable().Take(NumColunasSonda))
                {
                    sonda[i, j++] = CoerceSondaMapaBackToUshort(item.Data.Value);
                }
                i++;
            }
            return sonda;
        }

        public static IMapa<OperableCorrecaoDecimal, RPM, RPM> ConvertToAjusteRapidoInjecaoCilindro(IList<RPM> rotacoes,
            byte cilindro, short[,] ajustes)
        {
            // The cylinder selects the first index of the array; the rotations are the columns of
            // a single default RPM row.
            return ConvertToMapaLinha<OperableCorrecaoDecimal, RPM, RPM>(rotacoes,
                j => new OperableCorrecaoDecimal(CoerceAjusteRapido(ajustes[cilindro, j])));
        }

        public static IMapa<OperablePontoIgnicao, RPM, RPM> ConvertToAjusteRapidoIgnicaoCilindro(IList<RPM> rotacoes,
            byte cilindro, short[,] ajustes)
        {
            // Same layout as the injection fine-tuning, with each value coerced as an ignition
            // point.
            return ConvertToMapaLinha<OperablePontoIgnicao, RPM, RPM>(rotacoes,
                j => new OperablePontoIgnicao(CoercePontoIgnicao(ajustes[cilindro, j])));
        }

        #endregion
    }
}
