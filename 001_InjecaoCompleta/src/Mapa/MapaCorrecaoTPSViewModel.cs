/*
 * Correction map with TPS load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCorrecaoTPSViewModel : MapaLinhasRPMViewModel<OperableCorrecao, TPS>
    {
        public MapaCorrecaoTPSViewModel(IMapa<OperableCorrecao, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
