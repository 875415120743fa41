/*
 * Byte-backed enum whose only member, Desligado, has the value 0.
 */
namespace InjecaoCompleta.Model
{
    public enum FaseComando : byte
    {
        Desligado
    }
}
