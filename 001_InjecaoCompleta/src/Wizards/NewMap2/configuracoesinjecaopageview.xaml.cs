using System.Windows.Controls;

namespace InjecaoCompleta.Wizards.NewMap2
{
    public partial class ConfiguracoesInjecaoPageView : UserControl
    {
        public ConfiguracoesInjecaoPageView()
        {
            InitializeComponent();
        }
    }
}
