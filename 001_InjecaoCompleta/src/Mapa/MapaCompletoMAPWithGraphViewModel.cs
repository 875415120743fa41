using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCompletoMAPWithGraphViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, MAP>
    {
        public MapaCompletoMAPWithGraphViewModel(IMapa<OperableTempoInjecao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
