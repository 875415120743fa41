/*
 * Ten named choices, numbered 0 to 9 in declaration order, starting at Wb.
 */
namespace Almeto.Wpf.Graph
{
    public enum CanMedidorCalibracao
    {
        Wb,
        Wb1,
        Wb2,
        Wb3,
        Wb4,
        Egt1,
        Egt2,
        Egt3,
        Egt4,
        EgtMeter
    }
}
