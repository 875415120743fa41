using System.Windows;

namespace InjecaoCompleta.Mapa
{
    /// <summary>
    /// A column that a MapaView adds beside its map (MapaView.ColumnControls). A Freezable, so that the bindings of its
    /// header find the view's DataContext.
    /// </summary>
    public class MapaColumnContentViewModel : Freezable
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            "Header", typeof(MapaColumnHeaderViewModel), typeof(MapaColumnContentViewModel));

        public MapaColumnHeaderViewModel Header
        {
            get { return (MapaColumnHeaderViewModel)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        protected override Freezable CreateInstanceCore()
        {
            return new MapaColumnContentViewModel();
        }
    }
}
