/*
 * Multi-value converter that colours a map cell. It expects max, min, value and a flag number, in
 * that order. A positive flag gives opaque red. Otherwise it gives a half-transparent colour that
 * blends from green at min to red at max. The static helpers do the blend and can be called
 * directly.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace InjecaoCompleta.Mapa
{
    class HeatMapaColorConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // If any of the first four bindings has not resolved yet, the target is left unchanged
            // instead of the decimal casts throwing.
            if ((values.Take(4)).Any(n => n == DependencyProperty.UnsetValue)) return Binding.DoNothing;

            var color = new SolidColorBrush();
            var max = (decimal)values[0];
            var min = (decimal)values[1];
            var valor = (decimal)values[2];
            // A positive flag overrides the heat colour completely. Zero or a negative flag uses
            // the gradient.
            if ((decimal)values[3] > 0)
            {
                color.Color = Colors.Red;
                color.Opacity = 1;
            }
            else
            {
                color.Color = CalculateHeatColor(valor, min, max);
                color.Opacity = 0.5;
            }
            return color;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        private static readonly Color HotColor = Colors.Red;
        private static readonly Color CoolColor = Colors.Green;
        /// <summary>
        /// Channel-by-channel difference between red and green. Scaling it and adding green moves
        /// along the line between the two colours.
        /// </summary>
        private static readonly Color DColor = HotColor - CoolColor;

        public static Color CalculateHeatColor(decimal value, decimal min, decimal max)
        {
            var divisor = max - min;
            // When max equals min, the divisor becomes 1 so the division cannot fail. The colour
            // then depends only on value minus min.
            if (divisor == 0) divisor = 1;

            // With min 0, max 10 and value 5, the factor is 1/10 × 5 = 0.5, so the result lies
            // halfway from green to red. Values outside min to max are not clamped.
            return DColor * (float) (1 / divisor) * (float) (value - min) + CoolColor;
        }

        public static Color CalculateHeatColor(decimal value, decimal min, decimal max, Color coolColor, Color hotColor)
        {
            var divisor = max - min;
            if (divisor == 0) divisor = 1;

            // Same blend as above, with caller-supplied end colours in place of green and red.
            return (hotColor - coolColor) * (float) (1 / divisor) * (float) (value - min) + coolColor;
        }
    }
}
