/*
 * Narrows MapaLinhasRPMViewModel to maps whose load type is also RPM, so both axes are RPM.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    public class MapaRPMRPMViewModel<TData> : MapaLinhasRPMViewModel<TData, RPM>
        where TData : ModelBase, IOperable
    {
        public MapaRPMRPMViewModel(IMapa<TData, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
