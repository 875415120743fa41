/*
 * Correction map with MAP load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCorrecaoMAPViewModel : MapaLinhasRPMViewModel<OperableCorrecao, MAP>
    {
        public MapaCorrecaoMAPViewModel(IMapa<OperableCorrecao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
