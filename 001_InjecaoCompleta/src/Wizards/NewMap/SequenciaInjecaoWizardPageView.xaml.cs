/*
 * Code-behind for SequenciaInjecaoWizardPageView; it only calls InitializeComponent to load the
 * XAML.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Wizards.NewMap
{
    public partial class SequenciaInjecaoWizardPageView : UserControl
    {
        public SequenciaInjecaoWizardPageView()
        {
            InitializeComponent();
        }
    }
}
