/*
 * Byte-backed enum with a single member, Passo, whose value is 0.
 */
namespace InjecaoCompleta.Model
{
    public enum BorboletaModoFuncionamento : byte
    {
        Passo
    }
}
