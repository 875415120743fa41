using System.Collections.Generic;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Infrastructure.ViewModels
{
    /// <summary>A row of a map view: its row value (Linha) and its cells in column order.</summary>
    public class MapaLinhaViewModel<TData, TCarga, TLinha>
        where TData : ModelBase, IOperable
    {
        public MapaLinhaViewModel(TLinha linha, IList<MapaItemViewModel<TData, TCarga, TLinha>> itens)
        {
            Linha = linha;
            Itens = itens;
        }

        public TLinha Linha { get; private set; }

        public IList<MapaItemViewModel<TData, TCarga, TLinha>> Itens { get; private set; }
    }
}
