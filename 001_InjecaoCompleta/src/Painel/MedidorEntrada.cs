namespace InjecaoCompleta.Painel
{
    // The module input that a gauge of an external sensor reads: its number, its function and the name the user
    // gave it.
    public class MedidorEntrada
    {
        public ExternalInput Choice { get; set; }

        public int Index { get; set; }

        public string Nome { get; set; }
    }
}
