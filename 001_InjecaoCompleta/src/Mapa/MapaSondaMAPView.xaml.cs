using System.Windows.Controls;

namespace InjecaoCompleta.Mapa
{
    /// <summary>The closed-loop map by MAP (its DataContext, a MapaSondaMAPViewModel).</summary>
    public partial class MapaSondaMAPView : UserControl
    {
        public MapaSondaMAPView()
        {
            InitializeComponent();
        }
    }
}
