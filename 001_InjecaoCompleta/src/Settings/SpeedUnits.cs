/*
 * Speed units Kmh and Mph, with implicit values 0 and 1.
 */
namespace InjecaoCompleta.Settings
{
    public enum SpeedUnits
    {
        Kmh,
        Mph
    }
}
