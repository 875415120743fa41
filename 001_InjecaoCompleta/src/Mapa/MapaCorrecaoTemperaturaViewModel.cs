using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Injection correction (%) by temperature.</summary>
    public class MapaCorrecaoTemperaturaViewModel : MapaLinhasRPMViewModel<OperableCorrecao, Temperatura>
    {
        public MapaCorrecaoTemperaturaViewModel(IMapa<OperableCorrecao, Temperatura, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
