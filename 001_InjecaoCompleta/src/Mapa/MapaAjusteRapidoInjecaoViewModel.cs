/*
 * Quick-adjust injection correction map whose load axis is RPM, adding nothing to
 * MapaCorrecaoDecimalViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaAjusteRapidoInjecaoViewModel : MapaCorrecaoDecimalViewModel<RPM>
    {
        public MapaAjusteRapidoInjecaoViewModel(IMapa<OperableCorrecaoDecimal, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
