/*
 * Byte-backed enum in which Descida is 0 and Subida is 1.
 */
namespace InjecaoCompleta.Model
{
    public enum BordaBotao : byte
    {
        Descida,
        Subida
    }
}
