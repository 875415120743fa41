/*
 * Shows an ignition point map, by MAP or by TPS load, in simplified line mode: each constructor
 * switches the given map to simplified lines before keeping it.
 */
using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;
using Almeto.Mvvm;

namespace InjecaoCompleta.Mapa
{
    public class MapaSimplificadoPontoViewModel : PropertyNotificationObject
    {
        public MapaSimplificadoPontoViewModel(MapaViewModel<OperablePontoIgnicao, ALMETO.Core.MAP, ALMETO.Core.RPM> mapa)
        {
            // The flag is set on the map passed in, so any other view of that same map object sees
            // simplified lines too.
            mapa.IsSimplificadoLinhas = true;
            Mapa = mapa;
        }

        public MapaSimplificadoPontoViewModel(MapaViewModel<OperablePontoIgnicao, ALMETO.Core.TPS, ALMETO.Core.RPM> mapa)
        {
            mapa.IsSimplificadoLinhas = true;
            Mapa = mapa;
        }

        /// <summary>
        /// Kept as object so that either map type fits.
        /// </summary>
        public object Mapa { get; private set; }
    }
}
