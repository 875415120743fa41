/*
 * Code-behind for the bank B injection settings view; it only loads the XAML layout.
 */
using System.Windows.Controls;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    public partial class ConfiguracoesInjecaoBancaBPageView : UserControl
    {
        public ConfiguracoesInjecaoBancaBPageView()
        {
            InitializeComponent();
        }
    }
}
