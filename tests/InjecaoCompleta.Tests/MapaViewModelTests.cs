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
