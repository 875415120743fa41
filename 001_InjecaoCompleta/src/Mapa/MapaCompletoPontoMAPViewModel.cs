/*
 * Ignition point map with MAP load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCompletoPontoMAPViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, MAP>
    {
        public MapaCompletoPontoMAPViewModel(IMapa<OperablePontoIgnicao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
