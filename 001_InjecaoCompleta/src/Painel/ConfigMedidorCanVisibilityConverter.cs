/*
 * A one-way converter that shows an element only for MedidorConfigTarget values whose member name
 * starts with "Can" or "SerialRpmParalelo". The two static tests can also be called on their own.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.Painel
{
    public class ConfigMedidorCanVisibilityConverter : IValueConverter
    {
        public static bool IsCan(MedidorConfigTarget target)
        {
            // An ordinal, case-sensitive prefix check on the enum member name, so renaming members
            // changes the result.
            return target.ToString().StartsWith("Can", StringComparison.Ordinal);
        }

        public static bool IsSerial(MedidorConfigTarget target)
        {
            return target.ToString().StartsWith("SerialRpmParalelo", StringComparison.Ordinal);
        }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null or a value of any other type collapses the element.
            if (!(value is MedidorConfigTarget))
                return Visibility.Collapsed;

            var target = (MedidorConfigTarget)value;
            return IsCan(target) || IsSerial(target) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
