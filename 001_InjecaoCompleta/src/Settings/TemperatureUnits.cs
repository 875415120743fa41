/*
 * Temperature units Celsius and Farenheit, implicitly numbered 0 and 1.
 */
using System.Runtime.CompilerServices;

namespace InjecaoCompleta.Settings
{
    public enum TemperatureUnits
    {
        Celsius,
        Farenheit
    }

}
