/*
 * Code-behind for VazaoInjetoresWizardPageView; it only loads the XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Wizards.NewMap
{
    public partial class VazaoInjetoresWizardPageView : UserControl
    {
        public VazaoInjetoresWizardPageView()
        {
            InitializeComponent();
        }
    }
}
