/*
 * A plain int enum; Customizado is 0 and therefore the default value.
 */
namespace InjecaoCompleta.Model
{
    public enum TemperaturaOption
    {
        Customizado,
        GM,
        Fiat,
        Volkswagen,
        FiatDuasCabecas
    }
}
