/*
 * Formats a probe reading for display from up to three bound values: the reading, the sensor
 * choice and the unit setting. Each falls back to zero when it is missing or of another type. Only
 * the Lsu4_2 sensor gets lambda or AFR formats; other sensors show millivolts.
 */
namespace InjecaoCompleta
{
  internal class SondaAlvoValueConverter : System.Windows.Data.IMultiValueConverter
  {
    public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      decimal sondaValue = values.Length == 0 ? 0 : (values[0] as decimal?) ?? 0;
      Model.SensorSondaChoice sondaChoice = values.Length <= 1 ? 0 : (values[1] as Model.SensorSondaChoice?) ?? 0;
      Settings.AirFuelRatioUnits sondaunits = values.Length <= 2 ? 0 : (values[2] as Settings.AirFuelRatioUnits?) ?? 0;

      decimal lambda = sondaValue;
      string format = "{0:0.000} mV";
      if (sondaChoice == Model.SensorSondaChoice.Lsu4_2)
      {
        switch (sondaunits)
        {
          default: format = "{0:0.00} λ"; break;
          case Settings.AirFuelRatioUnits.Afr_Gasolina: lambda = Settings.InjecaoCompletaSettings.Afr_GasolinaToLambda(sondaValue); format = "{0:0.00} AFR Gas."; break;
          case Settings.AirFuelRatioUnits.Afr_Etanol: lambda = Settings.InjecaoCompletaSettings.Afr_EtanolToLambda(sondaValue); format = "{0:0.00} AFR Eth."; break;
          case Settings.AirFuelRatioUnits.Afr_Metanol: lambda = Settings.InjecaoCompletaSettings.Afr_MetanolToLambda(sondaValue); format = "{0:0.00} AFR Met."; break;
        }
      }
      // AFR readings are compared after conversion to lambda, while other sensors compare their
      // raw millivolts, so 0.4 mV shows OFF.
      var min = new decimal(0.55);
      if (lambda < min)
        return "OFF";

      if (parameter != null)
        format = parameter.ToString();
      // Formats the raw reading, not the converted lambda, so AFR units show the AFR number.
      return string.Format(format, sondaValue);
    }

    public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new System.NotSupportedException();
    }
  }
}
