using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Lambda correction learned by the module (%), by rotation and TPS.</summary>
    public class MapaCorrecaoSondaTPSViewModel : MapaCorrecaoDecimalViewModel<TPS>
    {
        public MapaCorrecaoSondaTPSViewModel(IMapa<OperableCorrecaoDecimal, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
