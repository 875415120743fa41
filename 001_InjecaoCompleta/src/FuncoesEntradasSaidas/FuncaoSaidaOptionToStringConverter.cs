/*
 * Turns a FuncaoSaidaOption into its display text for one-way WPF bindings by looking up the enum
 * name in FuncaoSaidaOptionStrings for the binding's culture.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Model;
using InjecaoCompleta.Resources.Strings;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    public class FuncaoSaidaOptionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any value that is not a FuncaoSaidaOption, null included, leaves the binding target
            // unchanged through Binding.DoNothing.
            var option = value as FuncaoSaidaOption?;
            if (!option.HasValue)
                return Binding.DoNothing;

            var name = option.Value.ToString();
            // GetString gives null when no resource matches, and the raw enum name is then shown
            // instead.
            return FuncaoSaidaOptionStrings.ResourceManager.GetString(name, culture) ?? name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Converting text back to an option is not supported, so the converter works only in
            // one-way bindings.
            throw new NotSupportedException();
        }
    }
}
