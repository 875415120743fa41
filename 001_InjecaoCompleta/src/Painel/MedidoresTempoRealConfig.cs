namespace InjecaoCompleta.Painel
{
    // The gauges of the real-time panel, each with the channel it reads.
    public class MedidoresTempoRealConfig : MedidorConfig
    {
    }
}
