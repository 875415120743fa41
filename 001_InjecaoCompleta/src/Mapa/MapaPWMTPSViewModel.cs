using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>PWM output map (variable valve command, nitro) by rotation and TPS.</summary>
    public class MapaPWMTPSViewModel : MapaLinhasRPMViewModel<OperableTempoInjecao, TPS>
    {
        public MapaPWMTPSViewModel(IMapa<OperableTempoInjecao, TPS, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
