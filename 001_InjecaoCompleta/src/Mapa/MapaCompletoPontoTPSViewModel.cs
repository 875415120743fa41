using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Ignition advance map by rotation and TPS.</summary>
    public class MapaCompletoPontoTPSViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, TPS>
    {
        public MapaCompletoPontoTPSViewModel(IMapa<OperablePontoIgnicao, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
