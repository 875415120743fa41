using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Injection angle by rotation.</summary>
    public class MapaAnguloInjecaoRPMViewModel : MapaRPMRPMViewModel<OperableAnguloInjecao>
    {
        public MapaAnguloInjecaoRPMViewModel(IMapa<OperableAnguloInjecao, RPM, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
