namespace Almeto.Wpf.Graph
{
    // 0 (default) is a channel that does not record: SfiProtocol reads it as disabled.
    public enum GravacaoLogger : byte
    {
        x1158Hz = 1,
        x96Hz
    }
}
