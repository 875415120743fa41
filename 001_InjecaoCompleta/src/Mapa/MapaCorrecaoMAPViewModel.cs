using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Injection correction (%) by MAP.</summary>
    public class MapaCorrecaoMAPViewModel : MapaLinhasRPMViewModel<OperableCorrecao, MAP>
    {
        public MapaCorrecaoMAPViewModel(IMapa<OperableCorrecao, MAP, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
