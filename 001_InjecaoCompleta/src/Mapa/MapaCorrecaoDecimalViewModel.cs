/*
 * Abstract base for RPM-row map view models whose cells are OperableCorrecaoDecimal. It leaves the
 * load type TCarga to subclasses and only forwards the map.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public abstract class MapaCorrecaoDecimalViewModel<TCarga> : MapaLinhasRPMViewModel<OperableCorrecaoDecimal, TCarga>
        where TCarga : ModelBase, IOperable, new()
    {
        protected MapaCorrecaoDecimalViewModel(IMapa<OperableCorrecaoDecimal, TCarga, RPM> mapa) : base(mapa)
        {
        }
    }
}
