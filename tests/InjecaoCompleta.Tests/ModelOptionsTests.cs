/*
 * Checks the attribute-driven rules for input and output functions. These cover which wires and
 * colour indexes each function may use, and which options a device and firmware version offer.
 * They also cover how an input's choice, connection flag and name are held to the module's limits.
 * Most calls are static helpers on the attribute types, given an enum value plus either a wire or
 * a device with a firmware string.
 */
using ALMETO.Core;
using InjecaoCompleta.Model;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class ModelOptionsTests
    {
        [Fact]
        public void SaidaWireOptionAllowsOnlyTheListedIndexesOfTheListedColours()
        {
            // Ignicao is allowed on gray index 8 but not on 9, and not on yellow at all, so both
            // the colour and the index must be listed.
            Assert.True(FuncaoSaidaOptionWireOptionAttribute.IsOption(FuncaoSaidaOption.Ignicao, OutputColorOption.Gray, 8));
            Assert.False(FuncaoSaidaOptionWireOptionAttribute.IsOption(FuncaoSaidaOption.Ignicao, OutputColorOption.Gray, 9));
            Assert.False(FuncaoSaidaOptionWireOptionAttribute.IsOption(FuncaoSaidaOption.Ignicao, OutputColorOption.Yellow, 1));
        }

        [Fact]
        public void SaidaWireOptionWithAnEmptyListTakesTheWholeColourAndWithoutAttributeAnyOutput()
        {
            // These cover the two fallbacks, a colour listed with no indexes and a function with
            // no wire attribute; each accepts the output it is given.
            Assert.True(FuncaoSaidaOptionWireOptionAttribute.IsOption(FuncaoSaidaOption.MotorPartida, OutputColorOption.Blue, 7));
            Assert.True(FuncaoSaidaOptionWireOptionAttribute.IsOption(FuncaoSaidaOption.EletroV1, OutputColorOption.Orange, 3));
        }

        [Fact]
        public void EntradaWireOptionAllowsOnlyTheListedWires()
        {
            // SerialRx is allowed on wire 9 only. Wire 1 is refused for it, yet accepted for TPS1.
            Assert.True(FuncaoEntradaOptionWireOptionAttribute.IsOption(FuncaoEntradaOption.SerialRx, 9));
            Assert.False(FuncaoEntradaOptionWireOptionAttribute.IsOption(FuncaoEntradaOption.SerialRx, 1));
            Assert.True(FuncaoEntradaOptionWireOptionAttribute.IsOption(FuncaoEntradaOption.TPS1, 1));
        }

        [Fact]
        public void ExistenceConditionHidesAnOptionFromAFirmwareOlderThanItsVersaoMin()
        {
            // BotaoStartStop first appears at 6.2.0-beta.11, so a single prerelease step decides
            // whether it is offered.
            Assert.DoesNotContain(FuncaoEntradaOption.BotaoStartStop,
                FuncaoEntradaOptionExistenceConditionAttribute.GetOptions(AlmetoDevice.Injecao8BicoPC817, "6.2.0-beta.10"));
            Assert.Contains(FuncaoEntradaOption.BotaoStartStop,
                FuncaoEntradaOptionExistenceConditionAttribute.GetOptions(AlmetoDevice.Injecao8BicoPC817, "6.2.0-beta.11"));
        }

        [Fact]
        public void ExistenceConditionHidesAnOptionFromAModuleBelowItsModulo()
        {
            // With the same firmware on a different device the result changes, so SaidaInjetor5
            // depends on the module and not only on the version.
            Assert.DoesNotContain(FuncaoSaidaOption.SaidaInjetor5,
                FuncaoSaidaOptionExistenceConditionAttribute.GetOptions(AlmetoDevice.VeloxIgnitionModule, "7.6.0"));
            Assert.Contains(FuncaoSaidaOption.SaidaInjetor5,
                FuncaoSaidaOptionExistenceConditionAttribute.GetOptions(AlmetoDevice.ALMETO_3410EGS, "7.6.0"));
        }

        [Fact]
        public void ExistenceConditionHidesAVendorFunctionOptionWhenNoSettingsAreLoaded()
        {
            // With no settings loaded, the vendor-function option is hidden while ordinary options
            // such as PuntaTaco stay available.
            var options = FuncaoEntradaOptionExistenceConditionAttribute.GetOptions(AlmetoDevice.ALMETO_3410EGS, "7.6.0");

            Assert.DoesNotContain(FuncaoEntradaOption.BotaoAlmetoMais, options);
            Assert.Contains(FuncaoEntradaOption.PuntaTaco, options);
        }

        [Fact]
        public void ChoiceTakesOnlyAnOfferedOptionAndForceChoiceSetAnyOption()
        {
            var entrada = new FuncaoEntrada(FuncaoEntradaOption.SemFuncao, 0,
                new[] { FuncaoEntradaOption.SemFuncao, FuncaoEntradaOption.TempAr });

            // Setting Choice to an option outside the offered list is ignored and the previous
            // choice stays. ForceChoiceSet skips that check.
            entrada.Choice = FuncaoEntradaOption.Nitro;
            Assert.Equal(FuncaoEntradaOption.SemFuncao, entrada.Choice);

            entrada.ForceChoiceSet(FuncaoEntradaOption.Nitro);
            Assert.Equal(FuncaoEntradaOption.Nitro, entrada.Choice);
        }

        [Fact]
        public void IsConectadoAsksForTheConectadoFlagOnlyWhereTheFirmwareNeedsIt()
        {
            var entrada = new FuncaoEntrada(FuncaoEntradaOption.TempMotor, 0, new[] { FuncaoEntradaOption.TempMotor });
            var entradas = new FuncaoEntradaCollection { entrada };

            // Without ShouldConfigConectado, an input present in the collection counts as
            // connected. Once that flag is required, the same input no longer does. An option that
            // no input has is never connected.
            Assert.True(entradas.IsConectado(FuncaoEntradaOption.TempMotor));
            entrada.ShouldConfigConectado = true;
            Assert.False(entradas.IsConectado(FuncaoEntradaOption.TempMotor));
            Assert.False(entradas.IsConectado(FuncaoEntradaOption.TempAr));
        }

        [Fact]
        public void CoercedNomeHasTheModulesEightCharacters()
        {
            var entrada = new FuncaoEntrada(FuncaoEntradaOption.SemFuncao, 0, new[] { FuncaoEntradaOption.SemFuncao });

            entrada.Nome = "Oleo";
            // Names are padded with spaces or cut to exactly eight characters: "Oleo" gains four
            // spaces and "PressaoOleo" becomes "PressaoO".
            Assert.Equal("Oleo    ", entrada.GetCoercedNome());
            entrada.Nome = "PressaoOleo";
            Assert.Equal("PressaoO", entrada.GetCoercedNome());
        }
    }
}
