using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Ignition advance at idle by rotation.</summary>
    public class MapaIgnicaoLentaViewModel : MapaRPMRPMViewModel<OperablePontoIgnicao>
    {
        public MapaIgnicaoLentaViewModel(IMapa<OperablePontoIgnicao, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
