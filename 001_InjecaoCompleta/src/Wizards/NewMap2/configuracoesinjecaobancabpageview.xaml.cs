using System.Windows.Controls;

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
