using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>PWM output map (variable valve command, nitro) by rotation and MAP.</summary>
    public class MapaPWMMAPViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, MAP>
    {
        public MapaPWMMAPViewModel(IMapa<OperableTempoInjecao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
