/*
 * Holds the header of a column shown beside a map: whether its values are shown, a symbol, and its
 * values. As a Freezable with dependency properties its values can come from bindings, and
 * CreateInstanceCore lets WPF create copies.
 */
using System.Windows;
using System.Windows.Media;

namespace InjecaoCompleta.Mapa
{
    public class MapaColumnHeaderViewModel : Freezable
    {
        /// <summary>
        /// No metadata is given, so this defaults to false and Symbol and Values default to null.
        /// </summary>
        public static readonly DependencyProperty IsShowValueCheckedProperty = DependencyProperty.Register(
            "IsShowValueChecked", typeof(bool), typeof(MapaColumnHeaderViewModel));

        public static readonly DependencyProperty SymbolProperty = DependencyProperty.Register(
            "Symbol", typeof(object), typeof(MapaColumnHeaderViewModel));

        public static readonly DependencyProperty ValuesProperty = DependencyProperty.Register(
            "Values", typeof(DoubleCollection), typeof(MapaColumnHeaderViewModel));

        public bool IsShowValueChecked
        {
            get { return (bool)GetValue(IsShowValueCheckedProperty); }
            set { SetValue(IsShowValueCheckedProperty, value); }
        }

        public object Symbol
        {
            get { return GetValue(SymbolProperty); }
            set { SetValue(SymbolProperty, value); }
        }

        public DoubleCollection Values
        {
            get { return (DoubleCollection)GetValue(ValuesProperty); }
            set { SetValue(ValuesProperty, value); }
        }

        /// <summary>
        /// Freezable creates its copies through this, so it returns an instance of this exact
        /// class.
        /// </summary>
        protected override Freezable CreateInstanceCore()
        {
            return new MapaColumnHeaderViewModel();
        }
    }
}
