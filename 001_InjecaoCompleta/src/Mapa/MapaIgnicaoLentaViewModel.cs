/*
 * Idle ignition point map with RPM for both axis types, adding nothing to MapaRPMRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaIgnicaoLentaViewModel : MapaRPMRPMViewModel<OperablePontoIgnicao>
    {
        public MapaIgnicaoLentaViewModel(IMapa<OperablePontoIgnicao, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
