/*
 * Checks that EscalaMAP, built over three MAP values, puts back a pressure that is out of
 * ascending order or out of range while its value check is on, and keeps a valid one.
 */
using ALMETO.Core;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class EscalaTests
    {
        [Fact]
        public void WhileCheckingAValueOutOfOrderOrRangeIsPutBackAndWhileNotItStays()
        {
            var valores = new[] { new MAP(-0.5m), new MAP(0m), new MAP(1m) };
            var escala = new EscalaMAP(valores);

            valores[1].Pressao = 2m;
            Assert.Equal(0m, valores[1].Pressao);
            valores[0].Pressao = -1.5m;
            Assert.Equal(-0.5m, valores[0].Pressao);
            valores[1].Pressao = 0.5m;
            Assert.Equal(0.5m, valores[1].Pressao);

            escala.DisableValueCheck();
            valores[0].Pressao = 3m;
            escala.EnableValueCheck();
            // Turning the check back on does not recheck values already set, so 3 stays even
            // though it is above the values after it.
            Assert.Equal(3m, valores[0].Pressao);
        }
    }
}
