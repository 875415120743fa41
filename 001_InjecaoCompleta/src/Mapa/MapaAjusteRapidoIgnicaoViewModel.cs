using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Per-output ignition advance adjustment by rotation.</summary>
    public class MapaAjusteRapidoIgnicaoViewModel : MapaRPMRPMViewModel<OperablePontoIgnicao>
    {
        public MapaAjusteRapidoIgnicaoViewModel(IMapa<OperablePontoIgnicao, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
