/*
 * Injection time map with TPS load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaPWMTPSViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, TPS>
    {
        public MapaPWMTPSViewModel(IMapa<OperableTempoInjecao, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
