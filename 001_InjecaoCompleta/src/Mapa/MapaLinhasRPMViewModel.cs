using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;

namespace InjecaoCompleta.Mapa
{
    /// <summary>View model of a map whose rows are rotations (RPM) and whose columns are a load (TPS, MAP, temperature...).</summary>
    public class MapaLinhasRPMViewModel<TData, TCarga> : MapaViewModel<TData, TCarga, RPM>
        where TData : ModelBase, IOperable
        where TCarga : ModelBase, IOperable
    {
        public MapaLinhasRPMViewModel(IMapa<TData, TCarga, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
