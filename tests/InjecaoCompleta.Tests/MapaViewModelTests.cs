using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;
using InjecaoCompleta.Mapa;
using InjecaoCompleta.Model;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class MapaViewModelTests
    {
        // Rows at 1000 and 2000 rpm, a column per TPS value; the cell's time is (row index + 1) * tempo of the column.
        private static MapaLinhasRPMViewModel<OperableTempoInjecao, TPS> Mapa(decimal[] tps, decimal[] tempos)
        {
            var mapa = new Mapa<OperableTempoInjecao, TPS, RPM>();
            for (var linha = 0; linha < 2; linha++)
            {
                var rpm = new RPM((ushort)(1000 * (linha + 1)));
                for (var coluna = 0; coluna < tps.Length; coluna++)
                {
                    mapa[rpm, new TPS(tps[coluna])] = new OperableTempoInjecao((linha + 1) * tempos[coluna]);
                }
            }
            return new MapaLinhasRPMViewModel<OperableTempoInjecao, TPS>(mapa);
        }

        [Fact]
        public void TheGraphOfTheABMapsSpansTheValuesAndColumnsOfBothMaps()
        {
            var vm = new MapasInjecaoABSimplificadosTpsViewModel();
            vm.MapaA = Mapa(new[] { 10m, 50m, 100m }, new[] { 2m, 3m, 4m });
            vm.MapaB = Mapa(new[] { 0m, 40m, 80m }, new[] { 1m, 5m, 6m });

            Assert.Equal(1m, vm.Graph.MinimoValor);
            Assert.Equal(12m + 1, vm.Graph.MaximoValor);
            Assert.Equal(0m, vm.Graph.MinimoInstante);
            Assert.Equal(100m, vm.Graph.MaximoInstante);
            Assert.Equal(100m, vm.Graph.Visible.Max);
            Assert.Equal(new object[] { vm.MapaA, vm.MapaB }, vm.Graph.Annotations);
        }

        [Fact]
        public void TheGraphFollowsEditedCellsAndHiddenColumns()
        {
            var vm = new MapasInjecaoABSimplificadosTpsViewModel();
            vm.MapaA = Mapa(new[] { 10m, 50m, 100m }, new[] { 2m, 3m, 4m });
            vm.MapaB = Mapa(new[] { 0m, 40m, 80m }, new[] { 1m, 5m, 6m });

            vm.MapaB.Linhas[1].Itens[2].Value = 20m;
            Assert.Equal(20m, vm.MapaB.MaximumSettedValue.Value);
            Assert.Equal(20m + 1, vm.Graph.MaximoValor);

            vm.MapaA.Colunas[2].IsVisible = false;
            Assert.Equal(80m, vm.Graph.Visible.Max);
            vm.MapaB.Colunas[2].IsVisible = false;
            Assert.Equal(50m, vm.Graph.Visible.Max);
        }

        [Fact]
        public void AnInjectionCellJudgesItsDutyCycleAtItsRowOrAtTheMaximumRotationOfASimplifiedMap()
        {
            var mapa = new Mapa<OperableTempoInjecao, TPS, RPM>();
            mapa[new RPM(6000), new TPS(100)] = new OperableTempoInjecao(25m);
            var mapaVm = new MapaViewModel<OperableTempoInjecao, TPS, RPM>(mapa);
            var celula = new TempoInjecaoMapaItemViewModel<OperableTempoInjecao, TPS>(mapaVm, mapa.First().First());

            Assert.Equal((ushort?)6000, celula.ModelObject.RotationForDutyCicle);
            Assert.True(celula.ModelObject.HasErrors);
            celula.Linha.Rotacoes = 3000;
            Assert.Equal((ushort?)3000, celula.ModelObject.RotationForDutyCicle);
            Assert.False(celula.ModelObject.HasErrors);

            var configuracoes = new ConfiguracoesInjecao { RotacaoMaxima = 7000 };
            celula.ConfigInjecao = configuracoes;
            mapaVm.IsSimplificadoLinhas = true;
            Assert.Equal((ushort?)7000, celula.ModelObject.RotationForDutyCicle);
            Assert.False(celula.ModelObject.ValidatePorcentagem);
            configuracoes.RotacaoMaxima = 8000;
            Assert.Equal((ushort?)8000, celula.ModelObject.RotationForDutyCicle);
        }
    }
}
