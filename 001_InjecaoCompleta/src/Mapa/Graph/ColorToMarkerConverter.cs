/*
 * Binding converter between a WPF colour and a DynamicDataDisplay point marker. Convert builds a
 * new circle marker filled with a solid brush of the colour, and ConvertBack reads the colour back
 * from the marker's solid fill.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using Microsoft.Research.DynamicDataDisplay.PointMarkers;
using Brush = System.Windows.Media.Brush;
using Color = System.Windows.Media.Color;
using Colors = System.Windows.Media.Colors;
using SolidColorBrush = System.Windows.Media.SolidColorBrush;

namespace InjecaoCompleta.Mapa.Graph
{
    class ColorToMarkerConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Input that is not a colour leaves the binding target unchanged through
            // Binding.DoNothing, and no marker is created.
            if (!(value is Color))
                return Binding.DoNothing;

            var marker = new CirclePointMarker();
            marker.Fill = new SolidColorBrush((Color) value);
            return marker;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var marker = value as CirclePointMarker;

            // Any value that is not a circle marker with a solid-colour fill converts back to
            // black.
            if (marker == null)
                return Colors.Black;

            var brush = marker.Fill as SolidColorBrush;
            if (brush == null)
                return Colors.Black;

            return brush.Color;
        }
    }
}
