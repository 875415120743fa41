/*
 * One-way WPF binding converter that turns a temperature sensor option into its display label from
 * the FuncoesEntradasSaidas string resources. Volkswagen, Fiat and GM each get their own label,
 * and every other input falls back to the custom label.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Model;
using InjecaoCompleta.Resources.Strings;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    class TemperaturaOptionsToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The nullable cast gives null for a null value or a non-TemperaturaOption value, so
            // such input reaches the custom-label fallback.
            var temperatura = value as TemperaturaOption?;
            if (temperatura != null)
            {
                switch (temperatura.Value)
                {
                    case TemperaturaOption.Volkswagen:
                        return FuncoesEntradasSaidasStrings.SensorTemperaturaVolkswagenLabel;
                    
                    case TemperaturaOption.Fiat:
                        return FuncoesEntradasSaidasStrings.SensorTemperaturaFiatLabel;
                    
                    case TemperaturaOption.GM:
                        return FuncoesEntradasSaidasStrings.SensorTemperaturaGmLabel;
                }
            }

            return FuncoesEntradasSaidasStrings.SensorTemperaturaCustomizadoLabel;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Labels are never mapped back to options, so a binding that pushes a value back
            // raises NotSupportedException.
            throw new NotSupportedException();
        }
    }
}
