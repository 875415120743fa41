using ALMETO.Core;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Back-pressure target by rotation and MAP.</summary>
    public class MapaContraPressaoViewModel : MapaLinhasRPMViewModel<MAP, MAP>
    {
        public MapaContraPressaoViewModel(IMapa<MAP, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
