/*
 * Ignition point map with MAP load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaIgnicaoMAPViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, MAP>
    {
        public MapaIgnicaoMAPViewModel(IMapa<OperablePontoIgnicao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
