/*
 * Injection time map with MAP load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaPWMMAPViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, MAP>
    {
        public MapaPWMMAPViewModel(IMapa<OperableTempoInjecao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
