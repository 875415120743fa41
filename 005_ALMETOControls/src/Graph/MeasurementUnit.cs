using System.Xml.Serialization;

namespace Almeto.Wpf.Graph
{
    // The unit of a datalogger channel; the settings store it with the channel, so the serializer
    // has to know every kind.
    [XmlInclude(typeof(UnexchangedUnit))]
    [XmlInclude(typeof(PressureMeasurementUnit))]
    [XmlInclude(typeof(TemperatureMeasurementUnit))]
    [XmlInclude(typeof(SpeedMeasurementUnit))]
    [XmlInclude(typeof(AirFuelRatioMeasurementUnit))]
    public abstract class MeasurementUnit
    {
    }

    public class UnexchangedUnit : MeasurementUnit
    {
        public UnexchangedUnit()
        {
        }

        public UnexchangedUnit(string symbol)
        {
            Symbol = symbol;
        }

        public string Symbol { get; set; }
    }

    public class PressureMeasurementUnit : MeasurementUnit
    {
    }

    public class TemperatureMeasurementUnit : MeasurementUnit
    {
    }

    public class SpeedMeasurementUnit : MeasurementUnit
    {
    }

    public class AirFuelRatioMeasurementUnit : MeasurementUnit
    {
    }
}
