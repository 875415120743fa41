/*
 * Four choices, numbered 0 to 3 in declaration order from CANBUS to Externo.
 */
namespace Almeto.Wpf.Graph
{
    public enum ChannelSource
    {
        CANBUS,
        Canal01,
        SemCanal,
        Externo
    }
}
