/*
 * Code-behind for TaxaCompressaoMotorWizardPageView; it only loads the XAML through
 * InitializeComponent.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Wizards.NewMap
{
    public partial class TaxaCompressaoMotorWizardPageView : UserControl
    {
        public TaxaCompressaoMotorWizardPageView()
        {
            InitializeComponent();
        }
    }
}
