/*
 * Two small enums: gauge kind (Numeric or Digital) and whether a gauge is Fixed or Changeable,
 * each numbered from zero.
 */
namespace InjecaoCompleta.Painel
{
    public enum MedidorType
    {
        Numeric,
        Digital
    }

    public enum MedidorState
    {
        Fixed,
        Changeable
    }
}
