using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Injection time map by rotation and MAP.</summary>
    public class MapaCompletoMAPWithGraphViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, MAP>
    {
        public MapaCompletoMAPWithGraphViewModel(IMapa<OperableTempoInjecao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
