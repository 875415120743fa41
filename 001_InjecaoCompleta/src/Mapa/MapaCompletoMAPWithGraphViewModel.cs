/*
 * Injection time map with MAP load; passes the injection settings to the base, which gives them to
 * every cell.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Mapa
{
    public class MapaCompletoMAPWithGraphViewModel : MapaTempoInjecaoViewModel<MAP>
    {
        public MapaCompletoMAPWithGraphViewModel(IMapa<OperableTempoInjecao, MAP, RPM> mapa, ConfiguracoesInjecao configuracoesInjecao)
            : base(mapa, configuracoesInjecao)
        {
        }
    }
}
