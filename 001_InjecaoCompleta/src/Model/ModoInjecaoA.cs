/*
 * Byte-backed enum numbered from Desligado, 0, to Sequencial, 3.
 */
namespace InjecaoCompleta.Model
{
    public enum ModoInjecaoA : byte
    {
        Desligado,
        Normal,
        Alternado,
        Sequencial
    }
}
