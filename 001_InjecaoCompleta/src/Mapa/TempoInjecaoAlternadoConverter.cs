/*
 * Formats an injection time as milliseconds for a multi-binding, doubling it when the second value
 * is an alternable injection time marked alternated, e.g. 1.25 shows as 2.50 ms.
 */
using System.Linq;

namespace InjecaoCompleta.Mapa
{
  public class TempoInjecaoAlternadoConverter : System.Windows.Data.IMultiValueConverter
  {
    public object Convert(object[] values, System.Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
      // While any source is unset, returns DoNothing so the target keeps its text instead of
      // failing the decimal cast below.
      if (values.Any(n => n == System.Windows.DependencyProperty.UnsetValue))
        return System.Windows.Data.Binding.DoNothing;

      decimal tempoInjecao = (decimal)values[0];
      bool? isAlternado = (values[1] as ALMETO.Infrastructure.Models.AlternableTempoInjecao)?.IsAlternado;
      if (isAlternado == true)
        tempoInjecao *= 2;

      return string.Format("{0:0.00} ms", tempoInjecao);
    }
    public object[] ConvertBack(object value, System.Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
    {
      throw new System.NotSupportedException();
    }
  }
}
