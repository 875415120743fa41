/*
 * Maps a TemperaturaOption to its localized sensor label for display, and only one way:
 * ConvertBack throws. A null value, or one that is not a TemperaturaOption, is treated as
 * FiatDuasCabecas. That option has no case here, so like any other unlisted option it returns
 * Binding.DoNothing and the target keeps its current value.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Resources.Strings;
using TemperaturaOption = InjecaoCompleta.Model.TemperaturaOption;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    class TemperaturaOptionToStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as TemperaturaOption? ?? TemperaturaOption.FiatDuasCabecas)
            {
                case TemperaturaOption.Customizado:
                    return FuncoesEntradasSaidasStrings.SensorTemperaturaCustomizadoLabel;
                case TemperaturaOption.GM:
                    return FuncoesEntradasSaidasStrings.SensorTemperaturaGmLabel;
                case TemperaturaOption.Fiat:
                    return FuncoesEntradasSaidasStrings.SensorTemperaturaFiatLabel;
                case TemperaturaOption.Volkswagen:
                    return FuncoesEntradasSaidasStrings.SensorTemperaturaVolkswagenLabel;
                default:
                    return Binding.DoNothing;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
