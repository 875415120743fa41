using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>
    /// Quick-adjust ignition point map with RPM for both axis types, adding nothing to
    /// MapaRPMRPMViewModel.
    /// </summary>
    public class MapaAjusteRapidoIgnicaoViewModel : MapaRPMRPMViewModel<OperablePontoIgnicao>
    {
        public MapaAjusteRapidoIgnicaoViewModel(IMapa<OperablePontoIgnicao, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
