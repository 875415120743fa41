/*
 * Plain data: an ExternalInput choice with an index and a display name.
 */
namespace InjecaoCompleta.Painel
{
    public class MedidorEntrada
    {
        public ExternalInput Choice { get; set; }

        public int Index { get; set; }

        public string Nome { get; set; }
    }
}
