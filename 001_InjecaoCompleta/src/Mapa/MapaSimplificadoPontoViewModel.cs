using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;
using Almeto.Mvvm;

namespace InjecaoCompleta.Mapa
{
    /// <summary>
    /// An ignition advance map (by MAP or by TPS) shown with simplified rows, for maps set as simplified
    /// (ConfiguracoesIgnicao.TipoMapaIgnicao).
    /// </summary>
    public class MapaSimplificadoPontoViewModel : PropertyNotificationObject
    {
        public MapaSimplificadoPontoViewModel(MapaViewModel<OperablePontoIgnicao, ALMETO.Core.MAP, ALMETO.Core.RPM> mapa)
        {
            mapa.IsSimplificadoLinhas = true;
            Mapa = mapa;
        }

        public MapaSimplificadoPontoViewModel(MapaViewModel<OperablePontoIgnicao, ALMETO.Core.TPS, ALMETO.Core.RPM> mapa)
        {
            mapa.IsSimplificadoLinhas = true;
            Mapa = mapa;
        }

        /// <summary>The map's view model.</summary>
        public object Mapa { get; private set; }
    }
}
