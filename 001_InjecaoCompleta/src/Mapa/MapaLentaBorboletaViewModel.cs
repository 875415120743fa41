using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Electronic throttle opening at idle by rotation.</summary>
    public class MapaLentaBorboletaViewModel : MapaRPMRPMViewModel<OperableTPS>
    {
        public MapaLentaBorboletaViewModel(IMapa<OperableTPS, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
