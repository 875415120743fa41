/*
 * Pairs the tachometer configuration control, whose constructor only builds its XAML content, with
 * a view model that wraps a ConfigsTacometro model through ModelViewModel.
 */
namespace InjecaoCompleta.CfgsTacometro
{
    using System.Windows.Controls;
    using Common;
    using Model;

    /// <summary>
    /// Interaction logic for ConfigsTacometroView.xaml
    /// </summary>
    public partial class ConfigsTacometroView : UserControl
    {
        public ConfigsTacometroView()
        {
            // Creates the controls declared in the XAML; without this call the control shows
            // nothing.
            InitializeComponent();
        }
    }

  public class ConfigsTacometroViewModel : ModelViewModel<ConfigsTacometro>
  {
    public ConfigsTacometroViewModel(ConfigsTacometro modelObj) : base(modelObj)
    { }
  }
}
