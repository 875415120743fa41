/*
 * Code-behind for a WPF UserControl whose content comes from its XAML.
 */
using InjecaoCompleta.Resources.Strings;
using System.Windows.Controls;

namespace InjecaoCompleta
{
    /// <summary>
    /// Lógica interna para MapaFechadaContentView.xaml
    /// </summary>
    public partial class MapaFechadaContentView : UserControl
    {
        public MapaFechadaContentView()
        {
            // Builds the controls declared in the XAML for this view.
            InitializeComponent();
        }
    }
}
