/*
 * Turns a bound coil-group and pin pair into a short label such as "A1" or "B2" for display, one
 * way only.
 */
using InjecaoCompleta.Model;
using System;
using System.Globalization;
using System.Windows.Data;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    class MPPinosToStringConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // A null or non-MPBobinas value falls back to 0 (A), so the label still forms; at
            // least two bound values must be present.
            var bobinas = (values[0] as MPBobinas?) ?? 0;
            var pinos = (values[1] as MPPinos?) ?? 0;

            // Anything other than A gives "B"; for example (B, Pino1) yields "B" then "B1".
            string s = bobinas == 0 ? "A" : "B";
            s += pinos == 0 ? "1" : "2";

            return s;
        }

        /// <summary>
        /// Editing the label cannot be mapped back to the enum values.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
