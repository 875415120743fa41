/*
 * Code-behind for a WPF UserControl; the constructor only calls InitializeComponent to build the
 * XAML-defined content.
 */
using System.Windows.Controls;

namespace InjecaoCompleta.Wizards.NewMap2
{
    /// <summary>
    /// Interaction logic for CaracteristicasMotorPageView.xaml
    /// </summary>
    public partial class CaracteristicasMotorPageView : UserControl
    {
        public CaracteristicasMotorPageView()
        {
            InitializeComponent();
        }
    }
}
