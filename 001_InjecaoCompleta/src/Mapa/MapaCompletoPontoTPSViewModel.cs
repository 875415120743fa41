/*
 * Ignition point map with TPS load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCompletoPontoTPSViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, TPS>
    {
        public MapaCompletoPontoTPSViewModel(IMapa<OperablePontoIgnicao, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
