/*
 * Holds the graph's value and time bounds, its visible window and its annotations; each property
 * raises PropertyChanged only when set to a different value.
 */
using System.Collections.ObjectModel;
using Almeto.Mvvm;

namespace Almeto.Wpf.Graph
{
    public class GraphViewModel : PropertyNotificationObject
    {
        private decimal _minimoValor;
        private decimal _maximoValor;
        private decimal _minimoInstante;
        private decimal _maximoInstante;
        /// <summary>
        /// Range does not override Equals, so it is compared by reference, and assigning a new
        /// Range with the same bounds still raises a change.
        /// </summary>
        private Range _visible;

        public GraphViewModel()
        {
            // Annotations is created once and never replaced, so callers watch its collection
            // events rather than a property change.
            Annotations = new ObservableCollection<object>();
        }

        public decimal MinimoValor
        {
            get { return _minimoValor; }
            set { SetAndRaiseIfNecessary(ref _minimoValor, value); }
        }

        public decimal MaximoValor
        {
            get { return _maximoValor; }
            set { SetAndRaiseIfNecessary(ref _maximoValor, value); }
        }

        public decimal MinimoInstante
        {
            get { return _minimoInstante; }
            set { SetAndRaiseIfNecessary(ref _minimoInstante, value); }
        }

        public decimal MaximoInstante
        {
            get { return _maximoInstante; }
            set { SetAndRaiseIfNecessary(ref _maximoInstante, value); }
        }

        public Range Visible
        {
            get { return _visible; }
            set { SetAndRaiseIfNecessary(ref _visible, value); }
        }

        public ObservableCollection<object> Annotations { get; private set; }
    }
}
