/*
 * Six levels stored in a byte: Padrao at 0, then Baixa rising to Alta.
 */
namespace InjecaoCompleta.Model
{
    public enum SensibilidadeRodaFonica : byte
    {
        Padrao = 0,
        Baixa = 1,
        BaixaMedia = 2,
        Media = 3,
        MediaAlta = 4,
        Alta = 5,
    }
}
