using ALMETO.Core;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Injection correction while the nitro is on, by rotation and nitro load.</summary>
    public class MapaCorrecaoInjecaoNitro : MapaLinhasRPMViewModel<CorrecaoNitro, CargaCorrecaoNitro>
    {
        public MapaCorrecaoInjecaoNitro(IMapa<CorrecaoNitro, CargaCorrecaoNitro, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
