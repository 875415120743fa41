using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaInjecaoPartidaTemperaturaViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, Temperatura>
    {
        public MapaInjecaoPartidaTemperaturaViewModel(IMapa<OperableTempoInjecao, Temperatura, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
