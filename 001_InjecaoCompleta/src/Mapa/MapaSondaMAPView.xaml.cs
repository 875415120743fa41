/*
 * Code-behind of the MAP sonda map view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Mapa
{
    public partial class MapaSondaMAPView : UserControl
    {
        public MapaSondaMAPView()
        {
            InitializeComponent();
        }
    }
}
