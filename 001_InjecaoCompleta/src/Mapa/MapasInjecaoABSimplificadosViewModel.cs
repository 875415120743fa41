/*
 * Drives one graph that shows two injection maps, A and B, as annotations of a shared
 * GraphViewModel. Assigning MapaA or MapaB swaps that map's annotation and rebuilds an observer
 * over its columns, so toggling a column's visibility recomputes the axis ranges. Listeners
 * registered in the constructor do the same when either map's minimum or maximum set value
 * changes. RefreshGraphRange merges both maps into the graph's value limits, instant limits and
 * visible window. It reads MapaA without a null check, so MapaA must be assigned before any
 * trigger fires, while MapaB is optional. Two closed subclasses fix the load type to TPS or MAP.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;
using InjecaoCompleta.Mapa.Graph;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;
using Almeto.Mvvm;
using Almeto.Wpf.Graph;
using Microsoft.Practices.Prism.ViewModel;

namespace InjecaoCompleta.Mapa
{
    public class MapasInjecaoABSimplificadosViewModel<TData, TCarga>
        : PropertyNotificationObject
        where TData : OperableTempoInjecao, IEquatable<TData>, new()
        where TCarga : ModelBase, IOperable, IEquatable<TCarga>, new()
    {
        /// <summary>
        /// Held for the instance's lifetime; it carries the four range listeners registered in the
        /// constructor.
        /// </summary>
        private DeepPropertyObserver _selfObserver;

        #region MapaA Observables

        /// <summary>
        /// Watches IsVisible on each column of the current MapaA and is replaced whenever MapaA
        /// changes.
        /// </summary>
        private CollectionItemObserver<ObservableCollection<MapaColunaViewModel<TCarga>>, MapaColunaViewModel<TCarga>>
            _mapaAColunasObserver;

        private MapaLinhasRPMViewModel<TData, TCarga> _mapaA;

        #endregion

        #region MapaB Observables

        private CollectionItemObserver<ObservableCollection<MapaColunaViewModel<TCarga>>, MapaColunaViewModel<TCarga>>
            _mapaBColunasObserver;

        private MapaLinhasRPMViewModel<TData, TCarga> _mapaB;

        #endregion

        public MapasInjecaoABSimplificadosViewModel()
        {
            Graph = new GraphViewModel();
            PlotterElementsFactory = new MapaPlotterElementFactory<TData, TCarga, RPM>();


            _selfObserver = new DeepPropertyObserver(this);
            // Each listener re-runs RefreshGraphRange when the named minimum or maximum of MapaA
            // or MapaB changes.
            _selfObserver.AddListener<MapasInjecaoABSimplificadosViewModel<TData, TCarga>, decimal>(n => n.MapaA.MaximumSettedValue.Value, (s, c, p) => RefreshGraphRange(), false);
            _selfObserver.AddListener<MapasInjecaoABSimplificadosViewModel<TData, TCarga>, decimal>(n => n.MapaA.MinimumSettedValue.Value, (s, c, p) => RefreshGraphRange(), false);

            _selfObserver.AddListener<MapasInjecaoABSimplificadosViewModel<TData, TCarga>, decimal>(n => n.MapaB.MaximumSettedValue.Value, (s, c, p) => RefreshGraphRange(), false);
            _selfObserver.AddListener<MapasInjecaoABSimplificadosViewModel<TData, TCarga>, decimal>(n => n.MapaB.MinimumSettedValue.Value, (s, c, p) => RefreshGraphRange(), false);
        }

        public MapaLinhasRPMViewModel<TData, TCarga> MapaA
        {
            get { return _mapaA; }
            // OnMapaAChanged receives both the previous map and the new one.
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _mapaA, value, OnMapaAChanged); }
        }

        private void OnMapaAChanged(MapaLinhasRPMViewModel<TData, TCarga> oldValue,
            MapaLinhasRPMViewModel<TData, TCarga> newValue)
        {
            OnMapaChanged(oldValue, newValue);

            if (_mapaAColunasObserver != null)
            {
                // Handlers on the old map's columns are cleared, so hiding a column of a discarded
                // map no longer triggers a range refresh.
                _mapaAColunasObserver.ClearHandlers();
                _mapaAColunasObserver = null;
            }

            // A null map leaves no column observer. Otherwise each column gets a PropertyObserver
            // whose IsVisible change calls RefreshGraphRange.
            if (newValue != null)
                _mapaAColunasObserver = new CollectionItemObserver<ObservableCollection<MapaColunaViewModel<TCarga>>,
                    MapaColunaViewModel<TCarga>>(newValue.Colunas)
                {
                    ObserverFactory = n =>
                        new PropertyObserver<MapaColunaViewModel<TCarga>>(n).RegisterHandler(m => m.IsVisible, m => RefreshGraphRange())
                };
        }

        public MapaLinhasRPMViewModel<TData, TCarga> MapaB
        {
            get { return _mapaB; }
            set { PropertyNotifier.SetAndRaiseIfNecessary(ref _mapaB, value, OnMapaBChanged); }
        }

        private void OnMapaBChanged(MapaLinhasRPMViewModel<TData, TCarga> oldValue,
            MapaLinhasRPMViewModel<TData, TCarga> newValue)
        {
            OnMapaChanged(oldValue, newValue);

            // Mirrors the MapaA handling for the B map's column observer.
            if (_mapaBColunasObserver != null)
            {
                _mapaBColunasObserver.ClearHandlers();
                _mapaBColunasObserver = null;
            }

            if (newValue != null)
                _mapaBColunasObserver = new CollectionItemObserver<ObservableCollection<MapaColunaViewModel<TCarga>>,
                    MapaColunaViewModel<TCarga>>(newValue.Colunas)
                {
                    ObserverFactory = n =>
                        new PropertyObserver<MapaColunaViewModel<TCarga>>(n).RegisterHandler(m => m.IsVisible, m => RefreshGraphRange())
                };
        }

        public GraphViewModel Graph { get; private set; }

        public MapaPlotterElementFactory<TData, TCarga, RPM> PlotterElementsFactory { get; private set; }


        private void RefreshGraphRange()
        {
            // The first and last columns give the instant range, and the last visible column gives
            // the right edge of the visible window. MapaA needs at least one column and one
            // visible column, or the indexing and Last throw.
            var minInstante = MapaA.Colunas[0];
            var maxInstante = MapaA.Colunas[MapaA.Colunas.Count - 1];
            var colunaFimAtivoMapaA = MapaA.Colunas.Last(n => n.IsVisible);

            var minimoValor = MapaA.MinimumSettedValue.Value;
            var maximoValor = MapaA.MaximumSettedValue.Value;
            var minimoInstante = minInstante.ModelObject.Value;
            var maximoInstante = maxInstante.ModelObject.Value;
            var visibleMaxValue = colunaFimAtivoMapaA.ModelObject.Value;
            
            // MapaB widens each limit: lower bounds take the smaller value and upper bounds the
            // larger. Example: if A spans instants 500–6000 and B spans 800–7000, the result is
            // 500–7000.
            if (MapaB != null)
            {
                var minInstanteMapaB = MapaB.Colunas[0];
                var maxInstanteMapaB = MapaB.Colunas[MapaB.Colunas.Count - 1];
                var colunaFimAtivoMapaB = MapaB.Colunas.Last(n => n.IsVisible);

                if (MapaB.MinimumSettedValue.Value < minimoValor)
                    minimoValor = MapaB.MinimumSettedValue.Value;
                if (MapaB.MaximumSettedValue.Value > maximoValor)
                    maximoValor = MapaB.MaximumSettedValue.Value;
                if (minInstanteMapaB.ModelObject.Value < minimoInstante)
                    minimoInstante = minInstanteMapaB.ModelObject.Value;
                if (maxInstanteMapaB.ModelObject.Value > maximoInstante)
                    maximoInstante = maxInstanteMapaB.ModelObject.Value;
                if (colunaFimAtivoMapaB.ModelObject.Value > visibleMaxValue)
                    visibleMaxValue = colunaFimAtivoMapaB.ModelObject.Value;
            }

            Graph.MinimoValor = minimoValor;
            // One is added to the top value, so a merged maximum of 12 gives a graph maximum of
            // 13.
            Graph.MaximoValor = maximoValor + 1;
            Graph.MinimoInstante = minimoInstante;
            Graph.MaximoInstante = maximoInstante;
            // The window runs from the first instant to the last visible column's value, so hidden
            // trailing columns fall outside it. Example: with columns up to 7000 and the last
            // visible one at 4000, the window is 500–4000.
            Graph.Visible = new Range(Graph.MinimoInstante, visibleMaxValue);
        }

        private void OnMapaChanged(MapaLinhasRPMViewModel<TData, TCarga> oldValue, MapaLinhasRPMViewModel<TData, TCarga> newValue)
        {
            // The old annotation is removed before the new one is added, which keeps one
            // annotation per map slot.
            Graph.Annotations.Remove(oldValue);
            Graph.Annotations.Add(newValue);
        }
    }

    /// <summary>
    /// Closed form of the map view model with TPS as the load type.
    /// </summary>
    public class MapasInjecaoABSimplificadosTpsViewModel : MapasInjecaoABSimplificadosViewModel<OperableTempoInjecao, TPS>
    {
    }
    
    /// <summary>
    /// Closed form of the map view model with MAP as the load type.
    /// </summary>
    public class MapasInjecaoABSimplificadosMapViewModel : MapasInjecaoABSimplificadosViewModel<OperableTempoInjecao, MAP>
    {
    }
}
