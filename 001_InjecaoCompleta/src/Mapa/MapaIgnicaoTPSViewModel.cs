/*
 * Ignition point map with TPS load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaIgnicaoTPSViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, TPS>
    {
        public MapaIgnicaoTPSViewModel(IMapa<OperablePontoIgnicao, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
