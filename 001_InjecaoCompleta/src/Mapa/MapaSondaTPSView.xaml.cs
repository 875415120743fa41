using System.Windows.Controls;

namespace InjecaoCompleta.Mapa
{
    /// <summary>The closed-loop map by TPS (its DataContext, a MapaSondaTPSViewModel).</summary>
    public partial class MapaSondaTPSView : UserControl
    {
        public MapaSondaTPSView()
        {
            InitializeComponent();
        }
    }
}
