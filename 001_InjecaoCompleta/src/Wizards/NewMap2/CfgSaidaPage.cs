/*
 * Counterpart of the input page, for outputs: each CfgSaidasItem binds one output function to an
 * index in Wizard.Mapa.FuncoesSaida. OnAttached rebuilds each item's options and preselection from
 * the map, then watches Saida and IsVisible to recompute CanNext. OnDetached writes the choices
 * back and drops the watchers. Outputs are labelled by color group and position within it, not by
 * overall index. Derived pages fill Items in their constructors, before OnAttached runs.
 */
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows.Media;
using Almeto.Mvvm;
using InjecaoCompleta.FuncoesEntradasSaidas;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class CfgSaidaPage : NewMap2WizardPage
    {
        private static readonly FuncaoSaidaOptionToStringConverter _funcaoSaidaOptionToStringConverter =
            new FuncaoSaidaOptionToStringConverter();

        private CollectionItemObserver<ObservableCollection<CfgSaidasItem>, CfgSaidasItem> _itemsObserver;

        public override void OnAttached()
        {
            base.OnAttached();
            var mapa = Wizard.Mapa;
            foreach (var item in Items)
            {
                InitItem(item, mapa);
            }

            // A selection change and a visibility change can both alter whether Next is allowed.
            _itemsObserver = new CollectionItemObserver<ObservableCollection<CfgSaidasItem>, CfgSaidasItem>(Items,
                n => new PropertyObserver<CfgSaidasItem>(n)
                    .RegisterHandler(m => m.Saida, OnItemSaidaChanged)
                    .RegisterHandler(m => m.IsVisible, OnItemIsVisibleChanged));
            RefreshCanNext();
        }

        public override void OnDetached()
        {
            base.OnDetached();
            var mapa = Wizard.Mapa;
            // For each item, every output holding its function is reset to SemFuncao before the
            // chosen output receives it; a null Saida leaves the function on no output. Hidden
            // items are written back as well.
            foreach (var item in Items)
            {
                for (var i = 0; i < mapa.FuncoesSaida.Count; i++)
                {
                    var f = mapa.FuncoesSaida[i];
                    if (f.Choice == item.SaidaOption)
                    {
                        f.Choice = FuncaoSaidaOption.SemFuncao;
                    }
                }
                var saida = item.Saida;
                if (saida.HasValue)
                {
                    mapa.FuncoesSaida[saida.Value].Choice = item.SaidaOption;
                }
            }

            if (_itemsObserver != null)
            {
                _itemsObserver.ClearHandlers();
                _itemsObserver = null;
            }
        }

        private void OnItemSaidaChanged(CfgSaidasItem obj)
        {
            RefreshCanNext();
        }

        private void OnItemIsVisibleChanged(CfgSaidasItem obj)
        {
            RefreshCanNext();
        }

        /// <summary>
        /// Rows that can be off or are hidden are skipped. Every other row needs an output, and the
        /// first reuse of an output index ends the scan with false. For example, two visible
        /// required rows on output 0 block Next, and hiding one of them allows it.
        /// </summary>
        private void RefreshCanNext()
        {
            var canNext = true;
            var alreadySelected = new List<int>();
            foreach (var item in Items)
            {
                if (item.CanOff || !item.IsVisible)
                {
                    continue;
                }
                if (!item.Saida.HasValue)
                {
                    canNext = false;
                    break;
                }
                if (alreadySelected.Contains(item.Saida.Value))
                {
                    canNext = false;
                    break;
                }
                else
                {
                    alreadySelected.Add(item.Saida.Value);
                }
            }
            CanNext = canNext;
        }

        public ObservableCollection<CfgSaidasItem> Items { get; } = new ObservableCollection<CfgSaidasItem>();

        private static void InitItem(CfgSaidasItem item, SFI mapa)
        {
            // Cleared first, so a second attach rebuilds the list instead of appending to it.
            item.Options.Clear();
            if (item.CanOff)
            {
                item.Options.Add(new CfgSaidaOption
                {
                    Label = item.OffOptionLabel,
                    Saida = null,
                });
            }

            for (var i = 0; i < mapa.FuncoesSaida.Count; i++)
            {
                var f = mapa.FuncoesSaida[i];
                // The format is chosen by the output's color and filled with its
                // IndexInColorGroup. For example, a Yellow output at position 2 reads "Amarelo 2".
                // A color missing from SaidaOptionFormats makes the dictionary indexer throw
                // KeyNotFoundException.
                var optFormat = item.SaidaOptionFormats[f.Color];
                var label = string.Format(optFormat, f.IndexInColorGroup);
                if (f.Choice != FuncaoSaidaOption.SemFuncao)
                {
                    var opStr = _funcaoSaidaOptionToStringConverter.Convert(f.Choice, typeof(string), null, CultureInfo.CurrentUICulture);
                    label += string.Format(" - {0}", opStr);
                }
                // Eligibility is checked by the wire-option attribute against the output's color
                // and position, not against the index i.
                item.Options.Add(new CfgSaidaOption
                {
                    Label = label,
                    Saida = i,
                    IsEnabled = FuncaoSaidaOptionWireOptionAttribute.IsOption(item.SaidaOption, f.Color, f.IndexInColorGroup),
                    Color = f.Color,
                    IndexInColorGroup = f.IndexInColorGroup,
                });
            }

            // The first output already carrying this item's function is preselected; null if none.
            int? saida = null;
            for (var i = 0; i < mapa.FuncoesSaida.Count; i++)
            {
                var f = mapa.FuncoesSaida[i];
                if (f.Choice != item.SaidaOption || saida.HasValue)
                {
                    continue;
                }
                saida = i;
            }
            item.Saida = saida;
        }
    }

    /// <summary>
    /// Row model for one output function: its SaidaOption, the chosen index into FuncoesSaida (null
    /// when off or unassigned), its visibility, and the options InitItem fills.
    /// </summary>
    internal class CfgSaidasItem : PropertyNotificationObject
    {
        public string _tituloTable;

        #region TituloTable

        public string TituloTable
        {
            get { return _tituloTable; }
            set { SetAndRaiseIfNecessary(ref _tituloTable, value); }
        }

        #endregion //TituloTable

        #region Saida

        private int? _saida;

        public int? Saida
        {
            get { return _saida; }
            set { SetAndRaiseIfNecessary(ref _saida, value); }
        }

        #endregion //Saida

        #region IsVisible

        private bool _isVisible = true;

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetAndRaiseIfNecessary(ref _isVisible, value); }
        }

        #endregion //IsVisible

        public FuncaoSaidaOption SaidaOption { get; set; }

        public bool CanOff { get; set; }

        public CfgSaidaOptionCollection Options { get; } = new CfgSaidaOptionCollection();

        public string OffOptionLabel { get; set; } = "Desligado";

        /// <summary>
        /// Keyed by OutputColorOption; each format receives the output's position within its color
        /// group. A replacement dictionary needs an entry for every color present in the map.
        /// </summary>
        public Dictionary<OutputColorOption, string> SaidaOptionFormats { get; set; } =
            new Dictionary<OutputColorOption, string>
            {
                { OutputColorOption.Gray, "Cinza {0}" },
                { OutputColorOption.Yellow, "Amarelo {0}" },
                { OutputColorOption.Blue, "Azul {0}" },
                { OutputColorOption.Orange, "Laranja {0}" },
            };
    }

    internal class CfgSaidaOptionCollection : ObservableCollection<CfgSaidaOption>
    {
    }
}
