/*
 * Shows a MedidorConfigTarget in one-way WPF bindings as its ToString text.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.Graph
{
    public class MedidorConfigTargetToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any other value, null included, leaves the target unchanged through
            // Binding.DoNothing.
            if (!(value is MedidorConfigTarget))
                return Binding.DoNothing;

            return ((MedidorConfigTarget)value).ToString();
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only one-way use is supported, so a TwoWay binding throws.
            throw new NotSupportedException();
        }
    }
}
