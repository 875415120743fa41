/*
 * Map of TPS values by TPS load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaPedalTPSViewModel : MapaLinhasRPMViewModel<OperableTPS, TPS>
    {
        public MapaPedalTPSViewModel(IMapa<OperableTPS, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
