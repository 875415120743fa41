/*
 * Ignition point map by Temperatura load and RPM, adding nothing to MapaLinhasRPMViewModel.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaIgnicaoTemperaturaViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, Temperatura>
    {
        public MapaIgnicaoTemperaturaViewModel(IMapa<OperablePontoIgnicao, Temperatura, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
