using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Ignition advance correction by MAP.</summary>
    public class MapaIgnicaoMAPViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, MAP>
    {
        public MapaIgnicaoMAPViewModel(IMapa<OperablePontoIgnicao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
