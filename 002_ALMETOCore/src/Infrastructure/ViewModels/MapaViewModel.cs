/*
 * Builds the grid view-model of an IMapa. It walks each row and each row's cells, wraps every
 * cell, and creates one column per position that all rows share. It keeps the smallest and largest
 * cell value in MinimumSettedValue and MaximumSettedValue. Every cell's Value change recomputes
 * both unless verification is disabled. EnableMaxAndMinVerification recomputes once, so a bulk
 * edit wrapped in Disable/Enable costs a single recomputation. Rows can be reversed in place.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Almeto.Mvvm;

namespace ALMETO.Infrastructure.ViewModels
{
    public class MapaViewModel<TData, TCarga, TLinha> : PropertyNotificationObject, IMapaViewModel
        where TData : ModelBase, IOperable
    {
        private bool _maxAndMinVerificationDisabled;
        private string _description;
        private bool _isSelected;
        private bool _isSimplificadoLinhas;

        public MapaViewModel(IMapa<TData, TCarga, TLinha> mapa)
        {
            Mapa = mapa;
            Colunas = new ObservableCollection<MapaColunaViewModel<TCarga>>();
            Linhas = new ObservableCollection<MapaLinhaViewModel<TData, TCarga, TLinha>>();
            MinimumSettedValue = new SettedValue();
            MaximumSettedValue = new SettedValue();
            PaintingMode = new PaintingModeViewModel();

            foreach (var mapaLinha in mapa.AsGenericEnumerable())
            {
                var itens = new List<MapaItemViewModel<TData, TCarga, TLinha>>();
                foreach (var mapaItem in mapaLinha.AsGenericEnumerable())
                {
                    // A column is created by the first row that reaches its position, taking that
                    // cell's Carga. For example, rows with 2 and then 3 cells give 3 columns, and
                    // the third column's Carga comes from the second row. A shorter later row
                    // simply uses the first columns.
                    if (Colunas.Count == itens.Count)
                    {
                        Colunas.Add(new MapaColunaViewModel<TCarga>(mapaItem.Carga));
                    }
                    var item = CreateItem(mapaItem);
                    item.Coluna = Colunas[itens.Count];
                    // Only this subscription drives the automatic min/max recomputation.
                    item.PropertyChanged += OnItemPropertyChanged;
                    itens.Add(item);
                }
                Linhas.Add(new MapaLinhaViewModel<TData, TCarga, TLinha>(mapaLinha.Linha, itens));
            }

            // Runs once after all rows exist, so the initial min/max covers the whole grid.
            RefreshSettedValues();
        }

        public IMapa<TData, TCarga, TLinha> Mapa { get; private set; }

        public ObservableCollection<MapaColunaViewModel<TCarga>> Colunas { get; private set; }

        public ObservableCollection<MapaLinhaViewModel<TData, TCarga, TLinha>> Linhas { get; private set; }

        public SettedValue MinimumSettedValue { get; private set; }

        public SettedValue MaximumSettedValue { get; private set; }

        public PaintingModeViewModel PaintingMode { get; private set; }

        public string Description
        {
            get { return _description; }
            set { SetAndRaiseIfNecessary(ref _description, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetAndRaiseIfNecessary(ref _isSelected, value); }
        }

        public bool IsSimplificadoLinhas
        {
            get { return _isSimplificadoLinhas; }
            set { SetAndRaiseIfNecessary(ref _isSimplificadoLinhas, value); }
        }

        /// <summary>
        /// An override point for wrapping cells in a derived item view-model. It is called from
        /// this constructor, so an override runs before the subclass's own constructor body has set
        /// its fields.
        /// </summary>
        protected virtual MapaItemViewModel<TData, TCarga, TLinha> CreateItem(IMapaItem<TData, TCarga, TLinha> mapaItem)
        {
            return new MapaItemViewModel<TData, TCarga, TLinha>(mapaItem);
        }

        public void DisableMaxAndMinVerification()
        {
            _maxAndMinVerificationDisabled = true;
        }

        public void EnableMaxAndMinVerification()
        {
            _maxAndMinVerificationDisabled = false;
            RefreshSettedValues();
        }

        public void InverterLinhas()
        {
            // Reverses the rows by moving the current last row to positions 0, 1, 2 and so on.
            // With A,B,C, moving C to 0 gives C,A,B, then moving B to 1 gives C,B,A. With zero or
            // one row the loop does not run.
            for (var i = 0; i < Linhas.Count - 1; i++)
            {
                Linhas.Move(Linhas.Count - 1, i);
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Value changes count. The cell also raises Value after its data object is
            // replaced, so a swap updates min/max too.
            if (e.PropertyName == "Value" && !_maxAndMinVerificationDisabled)
            {
                RefreshSettedValues();
            }
        }

        private void RefreshSettedValues()
        {
            // Cells without a data object are skipped. When no cell has data, both minimum and
            // maximum become 0.
            var valores = Linhas.SelectMany(n => n.Itens).Where(n => n.ModelObject != null).Select(n => n.Value).ToList();
            MinimumSettedValue.Value = valores.Count == 0 ? 0 : valores.Min();
            MaximumSettedValue.Value = valores.Count == 0 ? 0 : valores.Max();
        }
    }
}
