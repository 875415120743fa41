/*
 * Base page adding a title, a colour and a typed Wizard accessor; that cast throws unless the page
 * runs inside a NewMap2Wizard.
 */
using System.Windows.Media;

namespace InjecaoCompleta.Wizards.NewMap2
{
    public abstract class NewMap2WizardPage : WizardPage
    {
        public string Title { get; set; }

        public Color Color { get; set; }

        public new NewMap2Wizard Wizard => (NewMap2Wizard)base.Wizard;
    }
}
