/*
 * Maps injection modes from either ModoInjecaoA or ModoInjecaoB to localized labels. It works one
 * way only; ConvertBack throws NotSupportedException.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Model;
using InjecaoCompleta.Resources.Strings;

namespace InjecaoCompleta.ConfigInjecao
{
    public class ModoInjecaoConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // ModoInjecaoB tem os mesmos valores de ModoInjecaoA.
            if (value is ModoInjecaoB)
            {
                // The cast keeps the underlying number, so a ModoInjecaoB value gets the label of
                // the ModoInjecaoA member with the same number. A number with no such member falls
                // to the default case.
                value = (ModoInjecaoA)(ModoInjecaoB)value;
            }

            switch (value as ModoInjecaoA?)
            {
                case ModoInjecaoA.Desligado:
                    return ConfiguracoesInjecaoStrings.ModoInjecaoDesligadoLabel;
                case ModoInjecaoA.Normal:
                    return ConfiguracoesInjecaoStrings.ModoInjecaoNormalLabel;
                case ModoInjecaoA.Alternado:
                    return ConfiguracoesInjecaoStrings.ModoInjecaoAlternadoLabel;
                case ModoInjecaoA.Sequencial:
                    return ConfiguracoesInjecaoStrings.ModoInjecaoSequencialLabel;
                default:
                    // Unknown numbers and objects that are not modes leave the binding target
                    // unchanged.
                    return Binding.DoNothing;
            }
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
