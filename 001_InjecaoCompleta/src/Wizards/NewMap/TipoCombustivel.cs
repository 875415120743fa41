/*
 * Fuel types Gasolina, Etanol and Metanol, implicitly numbered 0 to 2.
 */
namespace InjecaoCompleta.Wizards.NewMap
{
    public enum TipoCombustivel
    {
        Gasolina,
        Etanol,
        Metanol
    }
}
