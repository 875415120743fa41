/*
 * Code-behind for a WPF user control whose constructor only loads its XAML-defined content.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.DefasagemIgnRotativo
{
    /// <summary>
    /// Lógica interna para DefasagemIgnicaoRotativoView.xaml
    /// </summary>
    public partial class DefasagemIgnicaoRotativoView : UserControl
    {
        public DefasagemIgnicaoRotativoView()
        {
            InitializeComponent();
        }
    }
}
