/*
 * Checks validation on two models. A map name over 16 characters, or a pre-cut rotation above its
 * maximum, sets HasErrors with a message on that property. A valid value then clears the error.
 */
using System.Linq;
using InjecaoCompleta.Model;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class ModelTests
    {
        [Fact]
        public void NomeDoMapaComMaisDe16CaracteresDaErroEUmCurtoLimpa()
        {
            var sfi = new SFI("Mapa");

            // This name has 25 characters, over the 16 allowed.
            sfi.Nome = "Nome de mapa longo demais";

            Assert.True(sfi.HasErrors);
            Assert.NotEmpty(sfi.GetErrors(nameof(SFI.Nome)).Cast<object>());

            sfi.Nome = "Arrancada";

            Assert.False(sfi.HasErrors);
            Assert.Equal("Arrancada", sfi.Nome);
        }

        [Fact]
        public void PreCorteLimitadorRpmForaDaFaixaDaErroEDentroLimpa()
        {
            var limitador = new LimitadorRotacao();
            var avisados = new System.Collections.Generic.List<string>();
            limitador.PropertyChanged += (s, e) => avisados.Add(e.PropertyName);

            // One above the maximum constant. The change must still be announced through
            // PropertyChanged even though the value is invalid.
            limitador.PreCorteLimitadorRpm = CorteTemporizado.MaximoPreCorteLimitadorRpm + 1;

            Assert.True(limitador.HasErrors);
            Assert.NotEmpty(limitador.GetErrors(nameof(LimitadorRotacao.PreCorteLimitadorRpm)).Cast<object>());
            Assert.Contains(nameof(LimitadorRotacao.PreCorteLimitadorRpm), avisados);

            limitador.PreCorteLimitadorRpm = 1000;

            Assert.False(limitador.HasErrors);
            // After a valid 1000, IsTempoEnabled is true.
            Assert.True(limitador.IsTempoEnabled);
        }
    }
}
