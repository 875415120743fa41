/*
 * Turns a SaidaBanca_4_5 value into its localized label string for a WPF binding. Only
 * ComandoVariavel and SaidaInjecao get their own labels, and the conversion is one-way.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Model;
using InjecaoCompleta.Resources.Strings;

namespace InjecaoCompleta.ConfigInjecao
{
    class SaidaBanca_4_5Converter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Unboxing throws if the bound value is null or is not a boxed SaidaBanca_4_5.
            var enumValue = (SaidaBanca_4_5)value;
            switch (enumValue)
            {
                case SaidaBanca_4_5.ComandoVariavel:
                    return ConfiguracoesInjecaoStrings.ComandoVariavelLabel;
                case SaidaBanca_4_5.SaidaInjecao:
                    return ConfiguracoesInjecaoStrings.SaidaInjecaoLabel;
                // Every other enum value, including any added later, shows the no-function label.
                default:
                    return ConfiguracoesInjecaoStrings.SemFuncaoLabel;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
