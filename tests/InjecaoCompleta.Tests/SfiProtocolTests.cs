/*
 * Checks the conversions between model values and the numbers sent to the module. It covers
 * scaling single values to raw integers and back. It also covers packing options into
 * configuration bytes whose bits depend on the firmware version.
 */
using InjecaoCompleta.Model;
using InjecaoCompleta.Model.EBC;
using InjecaoCompleta.Services.Helpers;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class SfiProtocolTests
    {
        [Fact]
        public void CoerceScalesWriteValueTimesDivisorPlusSomadorAndReadItBack()
        {
            // Scaling by ten turns 45.5 into 455 and -12.5 into -125. 0.85 at a thousandth becomes
            // 850, and a frequency of 100 becomes 10. Reading back, -125 gives -12.5 and 350 in
            // hundredths gives 3.5.
            Assert.Equal(455, SfiProtocol.CoerceTpsBack(45.5m));
            Assert.Equal(36, SfiProtocol.CoerceCheckControlPressaoOleoDesligaMotorBackToByte(2.5m));
            Assert.Equal(-125, SfiProtocol.CoercePontoIgnicaoBack(-12.5m));
            Assert.Equal(850, SfiProtocol.CoerceSondaMapaBackToUshort(0.85m));
            Assert.Equal(251, SfiProtocol.CoercePressaoMaximaTurboBackToByte(-0.5m));
            Assert.Equal(10, SfiProtocol.CoerceComandoVariavelFrequenciaBack(100m));
            Assert.Equal(-12.5m, SfiProtocol.CoercePontoIgnicao(-125));
            Assert.Equal(3.5m, SfiProtocol.CoerceRelacao(350));
        }

        [Fact]
        public void ConfigurationBytesPutEachOptionInItsBitAndFollowTheFirmwareVersion()
        {
            Assert.Equal(0xA7, SfiProtocol.CoerceConfiguracoes2Back(TipoMapa.Completo, SensorRodaFonica.Indutivo, false,
                TipoSaidaIgnicao.CentelhaPerdida, true, SensorSondaChoice.BandaLarga, false, SinalIgnicao.MagnetoSinalNegativo));

            // bit 2: temperatura do ar até 6.2.0-beta.10, datalogger por burnout depois
            Assert.Equal(0x5F, ConfiguracoesCom("6.2.0"));
            // 0x5F - 0x5B = 0x04: with every other argument the same, the two versions differ only
            // in that bit.
            Assert.Equal(0x5B, ConfiguracoesCom("6.0.0"));

            // 0x1DF - 0x1F = 0x1C0: with all options on, 7.5.4 sets bits 6 to 8, which 7.2.0
            // leaves clear. The method is called as an extension on its first bool.
            Assert.Equal(0x1DFu, true.CoerceConfiguracoes6Back(true, true, true, true, ModoDelayNitro.Degrau, true, true, "7.5.4"));
            Assert.Equal(0x1Fu, true.CoerceConfiguracoes6Back(true, true, true, true, ModoDelayNitro.Degrau, true, true, "7.2.0"));

            Assert.Equal(0x88, SfiProtocol.CoerceEbcConfiguracoes(0m, TipoBuscaPressao.Rampa, false, false,
                EbcControlePressaoTracaoModoAtivacaoOptions.TempoTodo, TipoControlePressao.AtrasoPonto, "7.2.0"));
        }

        /// <summary>
        /// The arguments are fixed so that the version is the only input that varies.
        /// </summary>
        private static byte ConfiguracoesCom(string versao)
        {
            return SfiProtocol.CoerceConfiguracoesBack(versao, TipoMarchaLenta.Tps, TipoInjecaoRapida.Map,
                SinalIgnicao.MSDSinalNegativo, true, true, false, ComandoVariavel.TipoControleOptions.Graus, false, true);
        }
    }
}
