using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Lambda correction learned by the module (%), by rotation and MAP.</summary>
    public class MapaCorrecaoSondaMAPViewModel : MapaCorrecaoDecimalViewModel<MAP>
    {
        public MapaCorrecaoSondaMAPViewModel(IMapa<OperableCorrecaoDecimal, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
