/*
 * Turns a color option and an optional index from a multi-binding into a display label, so PinkRed
 * with 3 gives "Rosa/Vermelho 3".
 */
using System;
using InjecaoCompleta.Model;
using System.Globalization;
using System.Windows.Data;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    public class InputColorIndexToStringConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var colorOption = values[0] as InputColorOption?;
            // A null or non-option first value makes the binding leave its target unchanged.
            if (!colorOption.HasValue)
                return Binding.DoNothing;
            // A missing or non-int index just leaves the suffix off.
            var index = values[1] as int?;
            var result = colorOption == InputColorOption.Pink ? "Rosa" : colorOption == InputColorOption.PinkRed ? "Rosa/Vermelho" : "Branco";
            if (index.HasValue)
                result += " " + index;
            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
