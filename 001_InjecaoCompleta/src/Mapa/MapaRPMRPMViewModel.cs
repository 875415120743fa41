using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>View model of a map whose rows and columns are both rotations (RPM).</summary>
    public class MapaRPMRPMViewModel<TData> : MapaLinhasRPMViewModel<TData, RPM>
        where TData : ModelBase, IOperable
    {
        public MapaRPMRPMViewModel(IMapa<TData, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
