using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Injection time map by rotation and TPS.</summary>
    public class MapaCompletoTPSWithGraphViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, TPS>
    {
        public MapaCompletoTPSWithGraphViewModel(IMapa<OperableTempoInjecao, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
