using ALMETO.Core;
using InjecaoCompleta.Mapa;
using InjecaoCompleta.Model;
using InjecaoCompleta.Sensores;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class MalhaFechadaTests
    {
        private static MapaSonda<TCarga> MapaSonda<TCarga>(SensorSonda sensor)
        {
            return new MapaSonda<TCarga>
            {
                CorrecaoMaxima = new CorrecaoMaximaSonda(),
                CorrecaoMaximaRetira = new CorrecaoMaximaSonda(),
                SensorSonda = sensor
            };
        }

        [Fact]
        public void TheClosedLoopPanelShowsTheMapOfTheLoadInUse()
        {
            var sensor = new SensorSonda();
            var mapaMap = new MapaSondaMAPViewModel(MapaSonda<MAP>(sensor));
            var vm = new MalhaFechadaContentViewModel(
                new SensorSondaViewModel(sensor), mapaMap, new MapaSondaTPSViewModel(MapaSonda<TPS>(sensor)));

            Assert.False(vm.MapaSondaMap.IsVisible);
            Assert.True(vm.MapaSondaTps.IsVisible);

            mapaMap.CargaMapaOptions.SelectedValue = TipoCarga.MAP;

            Assert.Equal(TipoCarga.MAP, sensor.CargaMapa);
            Assert.True(vm.MapaSondaMap.IsVisible);
            Assert.False(vm.MapaSondaTps.IsVisible);
        }
    }
}
