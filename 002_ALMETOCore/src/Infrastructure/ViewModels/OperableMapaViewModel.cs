using System.Collections.Generic;
using System.Linq;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace ALMETO.Infrastructure.ViewModels
{
    /// <summary>
    /// View model of a map whose cells are operated on as values (IOperable): besides the map view it keeps a restore
    /// point, the cells' values at the moment it was marked (when the map was loaded).
    /// </summary>
    public class OperableMapaViewModel<TData, TCarga, TLinha> : MapaViewModel<TData, TCarga, TLinha>
        where TData : ModelBase, IOperable
    {
        private List<decimal> _restorePoint;

        public OperableMapaViewModel(IMapa<TData, TCarga, TLinha> mapa)
            : base(mapa)
        {
            MarkRestorePoint();
        }

        /// <summary>Keeps the cells' values as they are now.</summary>
        public void MarkRestorePoint()
        {
            _restorePoint = Itens().Select(n => n.Value).ToList();
        }

        private IEnumerable<MapaItemViewModel<TData, TCarga, TLinha>> Itens()
        {
            return Linhas.SelectMany(n => n.Itens).Where(n => n.ModelObject != null);
        }
    }
}
