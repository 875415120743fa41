/*
 * Turns a ModoIgnicao value into its localized label for display. The conversion is one-way, and
 * ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Model;
using InjecaoCompleta.Resources.Strings;

namespace InjecaoCompleta.ConfigIgnicao
{
    public class ModoIgnicaoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (value as ModoIgnicao?)
            {
                case ModoIgnicao.CentelhaPerdida:
                    return ConfiguracoesIgnicaoStrings.ModoIgnicaoCentelhaPerdidaLabel;
                case ModoIgnicao.Sequencial:
                    return ConfiguracoesIgnicaoStrings.ModoIgnicaoSequencialLabel;
                default:
                    // Any other input, including null or an object that is not a ModoIgnicao,
                    // leaves the binding target unchanged instead of showing text.
                    return Binding.DoNothing;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
