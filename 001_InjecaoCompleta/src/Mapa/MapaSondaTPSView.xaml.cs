/*
 * Code-behind of the TPS sonda map view; it only loads its XAML.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Mapa
{
    public partial class MapaSondaTPSView : UserControl
    {
        public MapaSondaTPSView()
        {
            InitializeComponent();
        }
    }
}
