/*
 * Code-behind for SFIWizardPageView; it only loads its XAML content.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Wizards.NewMap
{
    public partial class SFIWizardPageView : UserControl
    {
        public SFIWizardPageView()
        {
            InitializeComponent();
        }
    }
}
