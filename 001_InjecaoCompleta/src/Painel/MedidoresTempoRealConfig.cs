/*
 * The same as MedidorConfig, including lookup by target, under a separate type.
 */
namespace InjecaoCompleta.Painel
{
    public class MedidoresTempoRealConfig : MedidorConfig
    {
    }
}
