/*
 * Defines the EGS actuation-type and display-type enums, numbered from zero in declaration order.
 */
namespace InjecaoCompleta.Model.EGS
{
    public enum TipoAtuacao
    {
        StrainGage,
        ShiftGear,
        Rpm
    }

    public enum TipoExibicao
    {
        Voltagem,
        KiloGramaForca
    }
}
