/*
 * Injection angle map with RPM for both axis types, adding nothing to MapaRPMRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaAnguloInjecaoRPMViewModel : MapaRPMRPMViewModel<OperableAnguloInjecao>
    {
        public MapaAnguloInjecaoRPMViewModel(IMapa<OperableAnguloInjecao, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
