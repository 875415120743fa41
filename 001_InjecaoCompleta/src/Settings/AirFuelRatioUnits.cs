/*
 * Air-fuel ratio display units: Lambda, or AFR for gasoline, ethanol or methanol, numbered 0 to 3.
 */
namespace InjecaoCompleta.Settings
{
    public enum AirFuelRatioUnits
    {
        Lambda,
        Afr_Gasolina,
        Afr_Etanol,
        Afr_Metanol
    }
}
