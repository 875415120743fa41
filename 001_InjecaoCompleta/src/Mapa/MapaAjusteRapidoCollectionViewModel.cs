/*
 * Lists quick-adjust maps, one per output, for injection and for ignition. Each collection wraps
 * every map it receives in its own map view model and pairs it with an output number taken from
 * the map's position.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Almeto.Mvvm;

namespace InjecaoCompleta.Mapa
{
    /// <summary>
    /// Pairs an output number with the view model of that output's map; both are fixed at
    /// construction.
    /// </summary>
    public class MapaAjusteRapidoItemViewModel<TMapa> : PropertyNotificationObject
    {
        public MapaAjusteRapidoItemViewModel(int saida, TMapa mapa)
        {
            Saida = saida;
            Mapa = mapa;
        }

        /// <summary>Output number, from 1.</summary>
        public int Saida { get; private set; }

        public TMapa Mapa { get; private set; }
    }

    public class MapaAjusteRapidoInjecaoCollectionViewModel : PropertyNotificationObject
    {
        public MapaAjusteRapidoInjecaoCollectionViewModel(IEnumerable<IMapa<OperableCorrecaoDecimal, RPM, RPM>> mapas)
        {
            // Select's index gives the position, so the first map becomes output 1 and the third
            // output 3; the list is built once and does not follow later changes to mapas.
            Mapas = new ObservableCollection<MapaAjusteRapidoItemViewModel<MapaAjusteRapidoInjecaoViewModel>>(mapas.Select(
                (n, i) => new MapaAjusteRapidoItemViewModel<MapaAjusteRapidoInjecaoViewModel>(i + 1, new MapaAjusteRapidoInjecaoViewModel(n))));
        }

        public ObservableCollection<MapaAjusteRapidoItemViewModel<MapaAjusteRapidoInjecaoViewModel>> Mapas { get; private set; }
    }

    public class MapaAjusteRapidoIgnicaoCollectionViewModel : PropertyNotificationObject
    {
        public MapaAjusteRapidoIgnicaoCollectionViewModel(IEnumerable<IMapa<OperablePontoIgnicao, RPM, RPM>> mapas)
        {
            // Same numbering as the injection list: position plus one, the ignition maps wrapped
            // as MapaAjusteRapidoIgnicaoViewModel.
            Mapas = new ObservableCollection<MapaAjusteRapidoItemViewModel<MapaAjusteRapidoIgnicaoViewModel>>(mapas.Select(
                (n, i) => new MapaAjusteRapidoItemViewModel<MapaAjusteRapidoIgnicaoViewModel>(i + 1, new MapaAjusteRapidoIgnicaoViewModel(n))));
        }

        public ObservableCollection<MapaAjusteRapidoItemViewModel<MapaAjusteRapidoIgnicaoViewModel>> Mapas { get; private set; }
    }
}
