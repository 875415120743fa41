using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using ALMETO.Infrastructure.ViewModels;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Mapa
{
    /// <summary>
    /// Injection time map by rotation: its cells judge their duty cycle at their row's rotation or, while the rows are
    /// simplified, at the maximum rotation of the injection settings.
    /// </summary>
    public class MapaTempoInjecaoViewModel<TCarga> : MapaLinhasRPMViewModel<OperableTempoInjecao, TCarga>
        where TCarga : ModelBase, IOperable, new()
    {
        public MapaTempoInjecaoViewModel(IMapa<OperableTempoInjecao, TCarga, RPM> mapa, ConfiguracoesInjecao configuracoesInjecao)
            : base(mapa)
        {
            // The base constructor creates the cells (CreateItem) before configuracoesInjecao can be kept.
            foreach (var item in Linhas.SelectMany(n => n.Itens))
            {
                ((TempoInjecaoMapaItemViewModel<OperableTempoInjecao, TCarga>)item).ConfigInjecao = configuracoesInjecao;
            }
        }

        protected override MapaItemViewModel<OperableTempoInjecao, TCarga, RPM> CreateItem(IMapaItem<OperableTempoInjecao, TCarga, RPM> mapaItem)
        {
            return new TempoInjecaoMapaItemViewModel<OperableTempoInjecao, TCarga>(this, mapaItem);
        }
    }
}
