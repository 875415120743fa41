/*
 * Holds an AtuadorLenta choice, which starts at that type's default and notifies only when it
 * actually changes. When the wizard leaves the page, it copies the choice into the context under
 * AtuadorLentaContextKey. Next always goes to EntradasSaidasPage.
 */
using System.Windows.Media;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class SensoresAtuadoresPage : NewMap2WizardPage
    {
        public const string AtuadorLentaContextKey = "t8000.Wizards.NewMap2.SensoresAtuadoresPage.AtuadorLenta";

        private AtuadorLenta _atuadorLenta;

        public SensoresAtuadoresPage()
        {
            Title = "Sensores e Atuadores";
            Color = Colors.SlateGray;
        }

        [WizardContextField(ContextKey = AtuadorLentaContextKey)]
        public AtuadorLenta AtuadorLenta
        {
            get { return _atuadorLenta; }
            set
            {
                if (_atuadorLenta == value)
                    return;

                _atuadorLenta = value;
                RaisePropertyChanged(nameof(AtuadorLenta));
            }
        }

        public override WizardPage GetNextPage()
        {
            return new EntradasSaidasPage();
        }
    }
}
