using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Electronic throttle opening by pedal position and rotation.</summary>
    public class MapaPedalTPSViewModel : MapaLinhasRPMViewModel<OperableTPS, TPS>
    {
        public MapaPedalTPSViewModel(IMapa<OperableTPS, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
