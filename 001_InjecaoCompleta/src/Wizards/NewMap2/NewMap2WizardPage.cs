using System.Windows.Media;

namespace InjecaoCompleta.Wizards.NewMap2
{
    /// <summary>
    /// A page of the NewMap2 wizard, which edits the wizard's map; Title and Color head the page.
    /// </summary>
    public abstract class NewMap2WizardPage : WizardPage
    {
        public string Title { get; set; }

        public Color Color { get; set; }

        public new NewMap2Wizard Wizard => (NewMap2Wizard)base.Wizard;
    }
}
