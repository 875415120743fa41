using InjecaoCompleta.Resources.Strings;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class ResourceStringsTests
    {
        [Fact]
        public void StringsClassReadsItsTextFromTheEmbeddedResx()
        {
            Assert.Equal("Defasagem Rotativo", DefasagemIgnicaoRotativoStrings.Header);
        }
    }
}
