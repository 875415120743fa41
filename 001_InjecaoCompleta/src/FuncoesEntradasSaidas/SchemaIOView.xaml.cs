/*
 * WPF user control code-behind whose constructor just loads the XAML-defined content.
 */
namespace InjecaoCompleta.FuncoesEntradasSaidas {

    /// <summary>
    /// SchemaIOView
    /// </summary>
    public partial class SchemaIOView : System.Windows.Controls.UserControl {

        public SchemaIOView() {
            // Builds the XAML elements; without this call the control renders empty.
            InitializeComponent();
        }
    }
}
