// Stands in for DynamicDataDisplay (Microsoft.Research.DynamicDataDisplay, the WPF chart library), namespace
// Microsoft.Research.DynamicDataDisplay.PointMarkers: the round point marker of a series, with its fill, which is all
// that InjecaoCompleta's ColorToMarkerConverter uses.
using System.Windows.Media;

namespace Microsoft.Research.DynamicDataDisplay.PointMarkers
{
    public class CirclePointMarker
    {
        public Brush Fill { get; set; }
    }
}
