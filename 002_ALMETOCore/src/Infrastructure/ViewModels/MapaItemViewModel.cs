/*
 * Wraps one map cell for binding. It reads the cell's data object from the IMapaItem and switches
 * to the new object when the item reports a new Data. It re-raises the data object's Value changes
 * as its own. The item is watched only when it implements INotifyPropertyChanged; otherwise the
 * data object taken at construction is kept for good.
 */
using System.ComponentModel;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;
using Almeto.Mvvm;

namespace ALMETO.Infrastructure.ViewModels
{
    public class MapaItemViewModel<TData, TCarga, TLinha> : PropertyNotificationObject
        where TData : ModelBase, IOperable
    {
        private readonly IMapaItem<TData, TCarga, TLinha> _item;
        private TData _modelObject;

        public MapaItemViewModel(IMapaItem<TData, TCarga, TLinha> item)
        {
            _item = item;
            var itemNotifier = item as INotifyPropertyChanged;
            if (itemNotifier != null)
            {
                itemNotifier.PropertyChanged += OnItemPropertyChanged;
            }
            Attach(item.Data);
        }

        public TData ModelObject
        {
            get { return _modelObject; }
        }

        public TLinha Linha
        {
            get { return _item.Linha; }
        }

        /// <summary>
        /// MapaViewModel sets this to the shared column at the cell's index within its row.
        /// </summary>
        public MapaColunaViewModel<TCarga> Coluna { get; internal set; }

        public decimal Value
        {
            // This throws NullReferenceException when the cell has no data object. MapaViewModel
            // therefore filters on ModelObject != null before it reads Value.
            get { return _modelObject.Value; }
            set { _modelObject.Value = value; }
        }

        /// <summary>
        /// Moves the Value subscription from the old data object to the new one, so a replaced
        /// object stops raising Value here. Null is allowed on either side and leaves nothing
        /// subscribed.
        /// </summary>
        private void Attach(TData data)
        {
            if (_modelObject != null)
            {
                _modelObject.PropertyChanged -= OnModelObjectPropertyChanged;
            }
            _modelObject = data;
            if (_modelObject != null)
            {
                _modelObject.PropertyChanged += OnModelObjectPropertyChanged;
            }
        }

        private void OnItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Data")
            {
                Attach(_item.Data);
                // Value is raised too, because it reads through the object that was just attached.
                RaisePropertyChanged("ModelObject");
                RaisePropertyChanged("Value");
            }
        }

        private void OnModelObjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Value")
            {
                RaisePropertyChanged("Value");
            }
        }
    }
}
