/*
 * Declares an empty generic factory type with three type parameters and no members.
 */
namespace InjecaoCompleta.Mapa.Graph
{
    public class MapaPlotterElementFactory<TData, TCarga, TLinha>
    {
    }
}
