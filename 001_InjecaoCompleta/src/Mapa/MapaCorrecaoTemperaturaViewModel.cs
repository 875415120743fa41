/*
 * Correction map by Temperatura load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaCorrecaoTemperaturaViewModel : MapaLinhasRPMViewModel<OperableCorrecao, Temperatura>
    {
        public MapaCorrecaoTemperaturaViewModel(IMapa<OperableCorrecao, Temperatura, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
