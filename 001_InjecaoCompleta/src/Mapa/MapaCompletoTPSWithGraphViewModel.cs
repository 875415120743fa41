/*
 * Injection time map with TPS load; passes the injection settings to the base, which gives them to
 * every cell.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Mapa
{
    public class MapaCompletoTPSWithGraphViewModel : MapaTempoInjecaoViewModel<TPS>
    {
        public MapaCompletoTPSWithGraphViewModel(IMapa<OperableTempoInjecao, TPS, RPM> mapa, ConfiguracoesInjecao configuracoesInjecao)
            : base(mapa, configuracoesInjecao)
        {
        }
    }
}
