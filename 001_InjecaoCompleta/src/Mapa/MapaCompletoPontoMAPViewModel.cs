using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Ignition advance map by rotation and MAP.</summary>
    public class MapaCompletoPontoMAPViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, MAP>
    {
        public MapaCompletoPontoMAPViewModel(IMapa<OperablePontoIgnicao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
