/*
 * Code-behind for ComandoValvulasWizardPageView; it only loads the XAML-defined content through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Wizards.NewMap
{
    public partial class ComandoValvulasWizardPageView : UserControl
    {
        public ComandoValvulasWizardPageView()
        {
            InitializeComponent();
        }
    }
}
