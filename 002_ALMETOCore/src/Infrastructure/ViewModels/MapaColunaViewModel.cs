/*
 * One column of a map grid. It wraps the column's TCarga object and a visibility flag that raises
 * change notifications. MapaViewModel gives the same instance to every cell at this column
 * position.
 */
using Almeto.Mvvm;

namespace ALMETO.Infrastructure.ViewModels
{
    public class MapaColunaViewModel<TCarga> : PropertyNotificationObject
    {
        private bool _isVisible = true;

        public MapaColunaViewModel(TCarga modelObject)
        {
            ModelObject = modelObject;
        }

        public TCarga ModelObject { get; private set; }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetAndRaiseIfNecessary(ref _isVisible, value); }
        }
    }
}
