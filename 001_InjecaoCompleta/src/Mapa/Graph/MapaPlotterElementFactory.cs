namespace InjecaoCompleta.Mapa.Graph
{
    /// <summary>Makes the plotter elements of the maps that a map graph shows (its annotations).</summary>
    public class MapaPlotterElementFactory<TData, TCarga, TLinha>
    {
    }
}
