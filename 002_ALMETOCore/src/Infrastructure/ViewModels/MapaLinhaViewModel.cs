/*
 * One row of a map grid: the row's TLinha key and its cell view-models in column order, both fixed
 * at construction. The list passed in is stored as the same reference.
 */
using System.Collections.Generic;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Infrastructure.ViewModels
{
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
