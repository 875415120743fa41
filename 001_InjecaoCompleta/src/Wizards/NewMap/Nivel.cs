/*
 * Three levels: Baixa is explicitly 0, then Media is 1 and Alta is 2 by implicit increment.
 */
namespace InjecaoCompleta.Wizards.NewMap
{
    public enum Nivel
    {
        Baixa=0,

        Media,

        Alta
    }
}
