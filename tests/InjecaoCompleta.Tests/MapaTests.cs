/*
 * Builds ignition maps cell by cell through the two-axis indexer. It checks that rows follow the
 * RPM points and that cells follow the TPS points in the order they were set. It also checks that
 * lookups by axis value read and replace single cells. Each cell value is built from its row and
 * column, so a misplaced cell shows up in the assertions.
 */
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class MapaTests
    {
        private static IMapa<OperablePontoIgnicao, TPS, RPM> Mapa(RPM[] linhas, TPS[] cargas)
        {
            IMapa<OperablePontoIgnicao, TPS, RPM> mapa = new Mapa<OperablePontoIgnicao, TPS, RPM>();
            foreach (var linha in linhas)
            {
                foreach (var carga in cargas)
                {
                    // Rotation / 100 plus percentage: 2000 rpm at 50 % gives 20 + 50 = 70, and
                    // 1000 rpm at 100 % gives 110.
                    mapa[linha, carga] = new OperablePontoIgnicao(linha.Rotacoes / 100m + carga.Porcentagem);
                }
            }
            return mapa;
        }

        [Fact]
        public void SettingCellsBuildsRowsAndCellsInOrderThatTheIndexerFindsByAxisValue()
        {
            var linhas = new[] { new RPM(1000), new RPM(2000) };
            var cargas = new[] { new TPS(0), new TPS(50), new TPS(100) };
            var mapa = Mapa(linhas, cargas);

            Assert.Equal(new ushort[] { 1000, 2000 }, mapa.AsGenericEnumerable().Select(n => n.Linha.Rotacoes));
            var segunda = mapa.AsGenericEnumerable().ElementAt(1).AsGenericEnumerable().ToList();
            Assert.Equal(new[] { 0m, 50m, 100m }, segunda.Select(n => n.Carga.Porcentagem));
            Assert.Equal(new[] { 20m, 70m, 120m }, segunda.Select(n => n.Data.Ponto));
            // Every cell of a row keeps the same RPM instance that was used to set it.
            Assert.All(segunda, n => Assert.Same(linhas[1], n.Linha));

            // A fresh RPM(2000) instance finds the cell, so the lookup does not need the instance
            // the row was built with.
            Assert.Equal(70m, mapa[new RPM(2000), new TPS(50)].Ponto);
            mapa[linhas[0], cargas[2]] = new OperablePontoIgnicao(-5);
            Assert.Equal(-5m, mapa.First().Last().Data.Ponto);
            // An axis value that has no row raises KeyNotFoundException rather than adding a row.
            Assert.Throws<System.Collections.Generic.KeyNotFoundException>(() => mapa[new RPM(3000), cargas[0]]);
        }

        [Fact]
        public void AxisPointsWithTheSameValueKeepTheirOwnRowsAndCells()
        {
            // Three equal RPM values still give three rows. Writing through linhas[2] touches only
            // the last row, so points with equal values are kept apart by instance.
            var linhas = new[] { new RPM(0), new RPM(0), new RPM(0) };
            var cargas = new[] { new TPS(0), new TPS(0) };
            var mapa = Mapa(linhas, cargas);

            Assert.Equal(3, mapa.Count());
            Assert.All(mapa, n => Assert.Equal(2, n.Count()));
            mapa[linhas[2], cargas[1]] = new OperablePontoIgnicao(9);
            Assert.Equal(9m, mapa.Last().Last().Data.Ponto);
            Assert.Equal(0m, mapa.First().Last().Data.Ponto);
        }
    }
}
