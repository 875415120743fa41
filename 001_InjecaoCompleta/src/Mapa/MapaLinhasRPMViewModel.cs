/*
 * Narrows OperableMapaViewModel to maps whose third axis type is RPM, leaving the data and load
 * types open; it adds no behaviour.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;

namespace InjecaoCompleta.Mapa
{
    public class MapaLinhasRPMViewModel<TData, TCarga> : OperableMapaViewModel<TData, TCarga, RPM>
        where TData : ModelBase, IOperable
        where TCarga : ModelBase, IOperable
    {
        public MapaLinhasRPMViewModel(IMapa<TData, TCarga, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
