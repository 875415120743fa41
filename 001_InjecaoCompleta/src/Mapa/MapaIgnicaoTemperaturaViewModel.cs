using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Mapa
{
    /// <summary>Ignition advance by temperature (engine, air, cranking).</summary>
    public class MapaIgnicaoTemperaturaViewModel : MapaLinhasRPMViewModel<OperablePontoIgnicao, Temperatura>
    {
        public MapaIgnicaoTemperaturaViewModel(IMapa<OperablePontoIgnicao, Temperatura, RPM> mapa)
            : base(mapa)
        {
        }
    }
}
