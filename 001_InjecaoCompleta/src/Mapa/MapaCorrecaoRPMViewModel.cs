/*
 * Correction map with RPM for both axis types, adding nothing to MapaRPMRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCorrecaoRPMViewModel : MapaRPMRPMViewModel<OperableCorrecao>
    {
        public MapaCorrecaoRPMViewModel(IMapa<OperableCorrecao, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
