/*
 * Nitro correction map by CargaCorrecaoNitro load and RPM, with no members of its own.
 */
using ALMETO.Core;

namespace InjecaoCompleta.Mapa
{
    public class MapaCorrecaoInjecaoNitro : MapaLinhasRPMViewModel<CorrecaoNitro, CargaCorrecaoNitro>
    {
        public MapaCorrecaoInjecaoNitro(IMapa<CorrecaoNitro, CargaCorrecaoNitro, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
