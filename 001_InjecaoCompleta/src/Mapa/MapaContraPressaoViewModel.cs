/*
 * Map of MAP values by MAP load and RPM, with no members.
 */
using ALMETO.Core;

namespace InjecaoCompleta.Mapa
{
    public class MapaContraPressaoViewModel : MapaLinhasRPMViewModel<MAP, MAP>
    {
        public MapaContraPressaoViewModel(IMapa<MAP, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
