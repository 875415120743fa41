/*
 * Holds one SensorExternoPreDefinido value in a settable Sensor property.
 */
namespace InjecaoCompleta.Settings
{
    public class SensorExternoConfig
    {
        public SensorExternoPreDefinido Sensor { get; set; }
    }
}
