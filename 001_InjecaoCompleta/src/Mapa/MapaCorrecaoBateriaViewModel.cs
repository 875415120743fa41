/*
 * Battery correction map by Bateria load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCorrecaoBateriaViewModel : MapaLinhasRPMViewModel<OperableCorrecaoBateria, Bateria>
    {
        public MapaCorrecaoBateriaViewModel(IMapa<OperableCorrecaoBateria, Bateria, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
