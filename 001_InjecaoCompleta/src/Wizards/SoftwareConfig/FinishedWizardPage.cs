/*
 * On attach it disables Next and marks itself final, so the wizard offers only Finish.
 */
namespace InjecaoCompleta.Wizards.SoftwareConfig
{
    internal class FinishedWizardPage : WizardPage
    {
        public override void OnAttached()
        {
            base.OnAttached();
            CanNext = false;
            IsFinal = true;
        }
    }
}
