/*
 * Turns a FuncaoEntradaOption into its display text for one-way WPF bindings by looking up the
 * enum name in FuncaoEntradaOptionStrings for the binding's culture.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Model;
using InjecaoCompleta.Resources.Strings;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    public class FuncaoEntradaOptionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A value that is not a FuncaoEntradaOption, null included, leaves the target
            // unchanged through Binding.DoNothing.
            var option = value as FuncaoEntradaOption?;
            if (!option.HasValue)
                return Binding.DoNothing;

            var name = option.Value.ToString();
            // When the resources have no entry for the name, the bare enum name is shown:
            // TempMotor stays TempMotor.
            return FuncaoEntradaOptionStrings.ResourceManager.GetString(name, culture) ?? name;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way bindings are supported, so a TwoWay binding throws here.
            throw new NotSupportedException();
        }
    }
}
