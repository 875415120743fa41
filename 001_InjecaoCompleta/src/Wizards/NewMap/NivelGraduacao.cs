/*
 * Three graduation levels, from low to high, implicitly numbered 0 to 2.
 */
namespace InjecaoCompleta.Wizards.NewMap
{
    public enum NivelGraduacao
    {
        BaixaGraduacao,

        MediaGraduacao,

        AltaGraduacao
    }
}
