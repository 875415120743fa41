/*
 * Decimal sonda correction map with TPS load, adding nothing to MapaCorrecaoDecimalViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCorrecaoSondaTPSViewModel : MapaCorrecaoDecimalViewModel<TPS>
    {
        public MapaCorrecaoSondaTPSViewModel(IMapa<OperableCorrecaoDecimal, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
