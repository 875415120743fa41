using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Settings;

namespace InjecaoCompleta.Painel
{
    // The caption of an external sensor: values are the input's function (ExternalInput), the name the user gave
    // the input and the predefined sensor chosen for it. A predefined EGT sensor is "EGT"; otherwise the user's
    // name, or the input's function when the input has no name.
    public class SensorExternoLabelConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var choice = values[0] as ExternalInput? ?? ExternalInput.None;
            var nome = values[1] as string;
            var sensor = values[2] as SensorExternoPreDefinido? ?? SensorExternoPreDefinido.Nenhum;

            if (sensor == SensorExternoPreDefinido.Egt)
                return "EGT";
            if (!string.IsNullOrWhiteSpace(nome))
                return nome;
            return choice.ToString();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
