/*
 * Checks the static map conversion CoerceMap on small maps from Mapa. Each test converts a map
 * from a starting module version to a target version for the Advanced module, then asserts which
 * settings a migration changed or left alone.
 */
using ALMETO.Core;
using InjecaoCompleta.Model;
using Semver;
using Xunit;

namespace InjecaoCompleta.Tests
{
    // AjusteContentViewModel itself needs WPF; its static map conversion (CoerceMap) runs here on a map built
    // without the settings, holding only the parts the migrations under test touch.
    public class AjusteTests
    {
        /// <summary>
        /// Every map starts with AlvoTempo 9 and AcionarComReducaoDaCarga true, so a migration that
        /// rewrites them shows in the asserts. CheckControl is created so that a migration has an
        /// object to write into.
        /// </summary>
        private static SFI Mapa(string versao)
        {
            return new SFI("teste")
            {
                VersaoModulo = versao,
                Modulo = AlmetoDevice.Advanced,
                SaidaTemporizada = new SaidaTemporizada { AlvoTempo = 9, AcionarComReducaoDaCarga = true },
                CheckControl = new CheckControl()
            };
        }

        [Fact]
        public void CoerceMap_AppliesTheMigrationsOfTheVersionsItCrosses()
        {
            var sfi = Mapa("6.0.0");

            AjusteContentViewModel.CoerceMap(sfi, "6.1.0-beta.5", AlmetoDevice.Advanced);

            // Going from 6.0.0 to 6.1.0-beta.5 crosses a migration that lowers AlvoTempo from 9 to
            // 3.
            Assert.Equal(3, sfi.SaidaTemporizada.AlvoTempo);
            Assert.False(sfi.SaidaTemporizada.AcionarComReducaoDaCarga);
            Assert.Equal(0.5M, sfi.CheckControl.DelayPressaoMinimaOleo);
            Assert.Equal((SemVersion)"6.1.0-beta.5", sfi.VersaoModulo);
        }

        [Fact]
        public void CoerceMap_LeavesAMapAlreadyPastAMigration()
        {
            var sfi = Mapa("6.1.0-beta.5");

            AjusteContentViewModel.CoerceMap(sfi, "6.1.0", AlmetoDevice.Advanced);

            Assert.Equal(9, sfi.SaidaTemporizada.AlvoTempo);
        }

        [Fact]
        public void CoerceMap_RecalibratesPressureInputsWhenConvertingToExactly7_2_0Beta4()
        {
            var sfi = Mapa("7.2.0-alpha");
            var entrada = new FuncaoEntrada(FuncaoEntradaOption.PressaoOleo, 200, new[] { FuncaoEntradaOption.PressaoOleo })
            {
                PressaoMaxima = 10
            };
            sfi.FuncoesEntrada.Add(entrada);

            // By SemVersion precedence, 7.2.0-alpha < 7.2.0-beta.4 < 7.2.0-beta.4.alpha. This
            // holds because "alpha" sorts before "beta", and "beta.4.alpha" has one more
            // identifier after an equal prefix. So this conversion passes 7.2.0-beta.4.
            AjusteContentViewModel.CoerceMap(sfi, "7.2.0-beta.4.alpha", AlmetoDevice.Advanced);

            Assert.Equal(PressaoOption.Spi10, entrada.PressaoMaximaOption);
            Assert.Equal(122, entrada.Calibracao);
        }
    }
}
