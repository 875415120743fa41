using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCompletoTPSWithGraphViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, TPS>
    {
        public MapaCompletoTPSWithGraphViewModel(IMapa<OperableTempoInjecao, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
