/*
 * Byte-backed enum: CentelhaPerdida is 0, Sequencial is 1.
 */
namespace InjecaoCompleta.Model
{
    public enum ModoIgnicao : byte
    {
        CentelhaPerdida,
        Sequencial
    }
}
