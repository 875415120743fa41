/*
 * An observable list of display settings for each channel, covering sensor target, visibility,
 * line style, filtering, unit and vertical scale.
 */
using System.Collections.ObjectModel;
using System.Windows.Media;

namespace Almeto.Wpf.Graph
{
    public class DataloggerCanalConfig : ObservableCollection<DataloggerCanalConfigItem>
    {
    }

    /// <summary>
    /// Every property is a plain auto-property that raises no change event; only additions to and
    /// removals from the list notify.
    /// </summary>
    public class DataloggerCanalConfigItem
    {
        public SensorTarget Target { get; set; }

        public bool IsVisibleInGraph { get; set; }

        public bool IsVisibleInLegend { get; set; }

        public Color SeriesColor { get; set; }

        public double SeriesThickness { get; set; }

        public int FilterLevel { get; set; }

        /// <summary>
        /// Held as the abstract MeasurementUnit; the XmlInclude list on that class tells the XML
        /// serializer which concrete kinds can appear.
        /// </summary>
        public MeasurementUnit Unit { get; set; }

        public bool CanEditScale { get; set; }

        public bool ScaleAutomatic { get; set; }

        public decimal MinScale { get; set; }

        public decimal MaxScale { get; set; }

        public decimal ScaleIncrement { get; set; }

        public string ScaleFormat { get; set; }
    }
}
