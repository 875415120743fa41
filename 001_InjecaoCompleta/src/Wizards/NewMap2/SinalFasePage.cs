/*
 * Edits ConfiguracoesIgnicao.FaseComando on the wizard's map directly, with no field of its own,
 * so a choice takes effect at once and survives Back. When the wizard leaves the page, it also
 * copies the value under SinalFaseContextKey. The getter needs Wizard to be set. Next goes to
 * ConfiguracoesIgnicaoPage.
 */
using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    internal class SinalFasePage : NewMap2WizardPage
    {
        public const string SinalFaseContextKey = "InjecaoCompleta.Wizards.NewMap2.SinalFasePage";

        public SinalFasePage()
        {
            Title = "Sinal de Fase";
            Color = Colors.SlateGray;
        }

        [WizardContextField(ContextKey = SinalFaseContextKey)]
        public FaseComando SinalFase
        {
            get { return Wizard.Mapa.ConfiguracoesIgnicao.FaseComando; }
            set
            {
                if (Wizard.Mapa.ConfiguracoesIgnicao.FaseComando == value)
                    return;

                Wizard.Mapa.ConfiguracoesIgnicao.FaseComando = value;
                RaisePropertyChanged(nameof(SinalFase));
            }
        }

        public override WizardPage GetNextPage()
        {
            return new ConfiguracoesIgnicaoPage();
        }
    }
}
