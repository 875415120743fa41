/*
 * Pressure units Bar, Psi and Kpa, implicitly numbered 0, 1 and 2.
 */
namespace InjecaoCompleta.Settings
{
    public enum PressureUnits
    {
        Bar,
        Psi,
        Kpa
    }
}
