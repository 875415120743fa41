using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Injector dead-time correction by battery voltage.</summary>
    public class MapaCorrecaoBateriaViewModel : MapaLinhasRPMViewModel<OperableCorrecaoBateria, Bateria>
    {
        public MapaCorrecaoBateriaViewModel(IMapa<OperableCorrecaoBateria, Bateria, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
