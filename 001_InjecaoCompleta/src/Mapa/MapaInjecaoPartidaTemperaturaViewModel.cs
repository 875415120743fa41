/*
 * Start injection time map by Temperatura load; passes the injection settings to the base, which
 * gives them to every cell.
 */
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Mapa
{
    public class MapaInjecaoPartidaTemperaturaViewModel : MapaTempoInjecaoViewModel<Temperatura>
    {
        public MapaInjecaoPartidaTemperaturaViewModel(IMapa<OperableTempoInjecao, Temperatura, RPM> mapa, ConfiguracoesInjecao configuracoesInjecao)
            : base(mapa, configuracoesInjecao)
        {
        }
    }
}
