/*
 * Decimal sonda correction map with MAP load, adding nothing to MapaCorrecaoDecimalViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCorrecaoSondaMAPViewModel : MapaCorrecaoDecimalViewModel<MAP>
    {
        public MapaCorrecaoSondaMAPViewModel(IMapa<OperableCorrecaoDecimal, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
