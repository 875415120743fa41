/*
 * Same names and values as ModoInjecaoA, 0 to 3, but a distinct type.
 */
namespace InjecaoCompleta.Model
{
    public enum ModoInjecaoB : byte
    {
        Desligado,
        Normal,
        Alternado,
        Sequencial
    }
}
