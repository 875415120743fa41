/*
 * Lets the user bind each listed input function to one of the map's inputs. On attach, each item's
 * choices are rebuilt from Wizard.Mapa.FuncoesEntrada and its current selection is read back from
 * it. An observer then recomputes CanNext whenever an item's Entrada changes. On detach, the
 * selections are written back into the map and the observer is released. Options are built only in
 * OnAttached, so Items must already be filled by then.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Globalization;
using System.Linq.Expressions;
using Almeto.Mvvm;
using InjecaoCompleta.FuncoesEntradasSaidas;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class CfgEntradasPage : NewMap2WizardPage
    {
        private static readonly FuncaoEntradaOptionToStringConverter _converter =
            new FuncaoEntradaOptionToStringConverter();

        private CollectionItemObserver<ObservableCollection<CfgEntradasItem>, CfgEntradasItem> _itemsObserver;

        public override void OnAttached()
        {
            base.OnAttached();
            var mapa = Wizard.Mapa;
            foreach (var item in Items)
            {
                InitItem(item, mapa);
            }

            // Each item's Entrada change reruns the Next check.
            _itemsObserver = new CollectionItemObserver<ObservableCollection<CfgEntradasItem>, CfgEntradasItem>(Items,
                n => new PropertyObserver<CfgEntradasItem>(n)
                    .RegisterHandler(m => m.Entrada, OnItemEntradaChanged));
            RefreshCanNext();
        }

        public override void OnDetached()
        {
            base.OnDetached();
            // Items are written back one by one. Every input already holding the item's function
            // is reset to SemFuncao, then the chosen input, if any, receives it. For example, a
            // function moved from index 1 to index 4 leaves index 1 empty, and a null Entrada
            // removes it everywhere. If two items picked the same input, the later item's write is
            // the one that stays.
            var mapa = Wizard.Mapa;
            foreach (var item in Items)
            {
                for (var i = 0; i < mapa.FuncoesEntrada.Count; i++)
                {
                    var f = mapa.FuncoesEntrada[i];
                    if (f.Choice == item.EntradaOption)
                    {
                        f.Choice = FuncaoEntradaOption.SemFuncao;
                    }
                }
                var entrada = item.Entrada;
                if (entrada.HasValue)
                {
                    mapa.FuncoesEntrada[entrada.Value].Choice = item.EntradaOption;
                }
            }

            if (_itemsObserver != null)
            {
                _itemsObserver.ClearHandlers();
                _itemsObserver = null;
            }
        }

        private void OnItemEntradaChanged(CfgEntradasItem obj)
        {
            RefreshCanNext();
        }

        /// <summary>
        /// Next is allowed only when every item that cannot be off has an input and no two of them
        /// share one; CanOff items are skipped entirely. For example, required items on inputs 2
        /// and 2 give false, while 2 and 3 give true.
        /// </summary>
        private void RefreshCanNext()
        {
            var canNext = true;
            var alreadySelected = new List<int>();
            foreach (var item in Items)
            {
                if (item.CanOff)
                {
                    continue;
                }
                if (!item.Entrada.HasValue)
                {
                    canNext = false;
                    break;
                }
                if (alreadySelected.Contains(item.Entrada.Value))
                {
                    canNext = false;
                    break;
                }
                else
                {
                    alreadySelected.Add(item.Entrada.Value);
                }
            }
            CanNext = canNext;
        }

        public ObservableCollection<CfgEntradasItem> Items { get; } = new ObservableCollection<CfgEntradasItem>();

        private static void InitItem(CfgEntradasItem item, SFI mapa)
        {
            // Clearing first keeps repeated attaches from duplicating entries.
            item.Options.Clear();
            // The off choice, with a null Entrada, is placed first.
            if (item.CanOff)
            {
                item.Options.Add(new CfgEntradaOption
                {
                    Label = item.OffOptionLabel,
                    Entrada = null,
                });
            }

            for (var i = 0; i < mapa.FuncoesEntrada.Count; i++)
            {
                var f = mapa.FuncoesEntrada[i];
                // Labels are 1-based: index 0 becomes "Branco 1" with the default format. An input
                // that already carries a function gets that function's display name appended after
                // a dash, as the map stood at attach.
                var label = string.Format(item.EntradaOptionFormat, i + 1);
                if (f.Choice != FuncaoEntradaOption.SemFuncao)
                {
                    var opStr = _converter.Convert(f.Choice, typeof (string), null, CultureInfo.CurrentUICulture);
                    label += string.Format(" - {0}", opStr);
                }
                // The wire-option attribute decides, from the 1-based input number, whether this
                // function may use the input; disabled entries are still listed.
                item.Options.Add(new CfgEntradaOption
                {
                    Label = label,
                    Entrada = i,
                    IsEnabled = FuncaoEntradaOptionWireOptionAttribute.IsOption(item.EntradaOption, i + 1),
                });
            }

            // The first input whose current function equals this item's is preselected. The
            // HasValue test stops later matches from replacing it, and null remains when none
            // matches.
            int? entrada = null;
            for (var i = 0; i < mapa.FuncoesEntrada.Count; i++)
            {
                var f = mapa.FuncoesEntrada[i];
                if (f.Choice != item.EntradaOption || entrada.HasValue)
                {
                    continue;
                }
                entrada = i;
            }
            item.Entrada = entrada;
        }
    }

    /// <summary>
    /// One row: the function it assigns (EntradaOption), the chosen index into FuncoesEntrada
    /// (Entrada, null when off or unassigned) and the option list that InitItem fills.
    /// </summary>
    internal class CfgEntradasItem : PropertyNotificationObject
    {
        #region TituloTable

        public string _tituloTable;

        public string TituloTable
        {
            get { return _tituloTable; }
            set { SetAndRaiseIfNecessary(ref _tituloTable, value); }
        }

        #endregion //TituloTable

        #region Entrada

        private int? _entrada;

        public int? Entrada
        {
            get { return _entrada; }
            set { SetAndRaiseIfNecessary(ref _entrada, value); }
        }

        #endregion //Entrada

        public FuncaoEntradaOption EntradaOption { get; set; }

        /// <summary>
        /// Adds an off option in InitItem and exempts the row from RefreshCanNext.
        /// </summary>
        public bool CanOff { get; set; }

        public CfgEntradaOptionCollection Options { get; } = new CfgEntradaOptionCollection();

        public string OffOptionLabel { get; set; } = "Desligado";

        /// <summary>
        /// Composite format that receives the 1-based input number.
        /// </summary>
        public string EntradaOptionFormat { get; set; } = "Branco {0}";
    }

    internal class CfgEntradaOptionCollection: ObservableCollection<CfgEntradaOption>
    {
    }

    /// <summary>
    /// One selectable entry. A null Entrada marks the off entry, and IsEnabled defaults to true, so
    /// that entry is always enabled.
    /// </summary>
    internal class CfgEntradaOption : PropertyNotificationObject
    {
        private string _label = string.Empty;

        #region Label

        public string Label
        {
            get { return _label; }
            set { SetAndRaiseIfNecessary(ref _label, value); }
        }

        #endregion //Label

        #region Entrada

        private int? _entrada;

        public int? Entrada
        {
            get { return _entrada; }
            set { SetAndRaiseIfNecessary(ref _entrada, value); }
        }

        #endregion //Entrada

        #region IsEnabled

        private bool _isEnabled = true;

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetAndRaiseIfNecessary(ref _isEnabled, value); }
        }

        #endregion //IsEnabled
    }
}
