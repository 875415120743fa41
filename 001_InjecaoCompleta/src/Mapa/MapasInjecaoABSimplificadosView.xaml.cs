/*
 * Code-behind for a WPF UserControl whose layout is defined in its XAML.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Mapa
{
    /// <summary>
    /// Lógica interna para MapasInjecaoABSimplificadosView.xaml
    /// </summary>
    public partial class MapasInjecaoABSimplificadosView : UserControl
    {
        public MapasInjecaoABSimplificadosView()
        {
            // Loads the XAML content, so it must run before the control is used.
            InitializeComponent();
        }
    }
}
