/*
 * A map view-model that snapshots, in row then column order, the Value of every cell that has a
 * data object. It takes the snapshot at construction and again on each MarkRestorePoint call.
 */
using System.Collections.Generic;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Infrastructure.ViewModels
{
    public class OperableMapaViewModel<TData, TCarga, TLinha> : MapaViewModel<TData, TCarga, TLinha>
        where TData : ModelBase, IOperable
    {
        private List<decimal> _restorePoint;

        public OperableMapaViewModel(IMapa<TData, TCarga, TLinha> mapa)
            : base(mapa)
        {
            MarkRestorePoint();
        }

        public void MarkRestorePoint()
        {
            // ToList builds a new list, so later edits to the cells leave the snapshot unchanged.
            _restorePoint = Itens().Select(n => n.Value).ToList();
        }

        private IEnumerable<MapaItemViewModel<TData, TCarga, TLinha>> Itens()
        {
            return Linhas.SelectMany(n => n.Itens).Where(n => n.ModelObject != null);
        }
    }
}
