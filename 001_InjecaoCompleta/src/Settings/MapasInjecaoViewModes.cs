/*
 * Declares the two map view modes a setting can hold: Completo and Simplificado.
 */
namespace InjecaoCompleta.Settings
{
    public enum MapasInjecaoViewModes
    {
        Completo,
        Simplificado
    }
}
