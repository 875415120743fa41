using Almeto.Mvvm;

namespace ALMETO.Infrastructure.ViewModels
{
    /// <summary>How a map is painted: the colour of its series in the graph (a colour name or #AARRGGBB) and whether its cells are painted by value.</summary>
    public class PaintingModeViewModel : PropertyNotificationObject
    {
        private string _graphColor = "Black";
        private bool _isSelected;

        public string GraphColor
        {
            get { return _graphColor; }
            set { SetAndRaiseIfNecessary(ref _graphColor, value); }
        }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetAndRaiseIfNecessary(ref _isSelected, value); }
        }
    }
}
