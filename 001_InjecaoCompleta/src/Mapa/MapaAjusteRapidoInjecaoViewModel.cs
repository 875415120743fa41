using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Per-output injection adjustment (%) by rotation.</summary>
    public class MapaAjusteRapidoInjecaoViewModel : MapaCorrecaoDecimalViewModel<RPM>
    {
        public MapaAjusteRapidoInjecaoViewModel(IMapa<OperableCorrecaoDecimal, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
