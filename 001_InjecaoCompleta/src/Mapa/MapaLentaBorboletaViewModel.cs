/*
 * Map of TPS values with RPM for both axis types, adding nothing to MapaRPMRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaLentaBorboletaViewModel : MapaRPMRPMViewModel<OperableTPS>
    {
        public MapaLentaBorboletaViewModel(IMapa<OperableTPS, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
