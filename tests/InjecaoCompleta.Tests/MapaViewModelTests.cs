/*
 * Checks which rotation the full TPS map view model gives each injection cell for judging its duty
 * cycle. A normal map uses the cell's own row. Once rows are simplified, it uses the configured
 * maximum rotation. A PWM cell in percent mode is left unjudged.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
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
            var configuracoes = new ConfiguracoesInjecao { RotacaoMaxima = 7000 };
            var mapaVm = new MapaCompletoTPSWithGraphViewModel(mapa, configuracoes);
            var celula = mapaVm.Linhas[0].Itens[0].ModelObject;

            Assert.Equal((ushort?)6000, celula.RotationForDutyCicle);
            // 25 ms at 6000 rpm is reported as an error, while at 3000 rpm it passes. Changing the
            // row's Rotacoes updates the cell immediately.
            Assert.True(celula.HasErrors);
            mapaVm.Linhas[0].Linha.Rotacoes = 3000;
            Assert.Equal((ushort?)3000, celula.RotationForDutyCicle);
            Assert.False(celula.HasErrors);

            // In a simplified map the row value no longer counts. The cell follows RotacaoMaxima,
            // including later changes to the settings, and stops validating its percentage.
            mapaVm.IsSimplificadoLinhas = true;
            Assert.Equal((ushort?)7000, celula.RotationForDutyCicle);
            Assert.False(celula.ValidatePorcentagem);
            configuracoes.RotacaoMaxima = 8000;
            Assert.Equal((ushort?)8000, celula.RotationForDutyCicle);
        }

        [Fact]
        public void APwmCellReadAsADutyCycleIsNotJudgedByTheEngineCycle()
        {
            var mapa = new Mapa<OperableTempoInjecao, TPS, RPM>();
            var celula = new TempoInjecaoPwm(80m) { Modo = TempoInjecaoPwm.ModoOptions.Porcentagem };
            mapa[new RPM(6000), new TPS(100)] = celula;

            // Building the view model is the step under test, so the instance is not kept.
            new MapaCompletoTPSWithGraphViewModel(mapa, new ConfiguracoesInjecao());

            Assert.False(celula.HasErrors);
        }
    }
}
