/*
 * Turns a pressure value into the text for one of three probe-correction labels, picked by the
 * binding parameter, and adds the name of the configured pressure unit. Index 0 shows a pressure
 * taken from settings only when the input is at most 0.1. Indices 1 and 2 show a third of the
 * input only when it is above 0.1. Any other index returns Binding.DoNothing, so the target keeps
 * its current value.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using InjecaoCompleta.Resources.Strings;
using InjecaoCompleta.Settings;

namespace InjecaoCompleta.CorrSonda
{
    internal class CorrecaoSondaLabelConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Convert.ToInt32 returns 0 for a null parameter, so a binding with no parameter gets
            // label 0.
            var index = System.Convert.ToInt32(parameter);
            // A null or non-convertible value counts as 0, which takes the at-most-0.1 branch.
            var pressure = (value as IConvertible)?.ToDecimal(culture) ?? 0M;

            string format;
            switch (index)
            {
                case 0:
                    format = CorrecaoSondaStrings.Label1Turbo;
                    if (pressure <= 0.1M)
                    {
                            pressure = InjecaoCompletaSettings.Default.GetPressure(-0.5M, 1);
                    }
                    else
                    {
                        pressure = 0;
                    }
                    break;
                case 1:
                    format = CorrecaoSondaStrings.Label2Turbo;
                    if (pressure > 0.1M)
                    {
                        // For example, an input of 1.5 becomes 0.5. An input of exactly 0.1 shows
                        // 0.
                        pressure /= 3.0M;
                    }
                    else
                    {
                        pressure = 0;
                    }
                    break;
                case 2:
                    format = CorrecaoSondaStrings.Label3Turbo;
                    if (pressure > 0.1M)
                    {
                        pressure /= 3.0M;
                    }
                    else
                    {
                        pressure = 0;
                    }
                    break;
                default:
                    return Binding.DoNothing;
            }

            var pressureUnit = string.Empty;
            switch (InjecaoCompletaSettings.Default.PressureUnit)
            {
                case PressureUnits.Psi:
                    pressureUnit = "psi";
                    break;
                case PressureUnits.Kpa:
                    pressureUnit = "KPa";
                    break;
                // Any unit other than Psi or Kpa is shown as bar.
                default:
                    pressureUnit = "bar";
                    break;
            }

            // The format string gets the pressure as argument 0 and the unit name as argument 1.
            return string.Format(format, pressure, pressureUnit);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
