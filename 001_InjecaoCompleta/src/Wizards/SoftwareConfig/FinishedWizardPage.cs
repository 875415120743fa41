namespace InjecaoCompleta.Wizards.SoftwareConfig
{
    /// <summary>
    /// The last page of the software set-up wizard, after the USB test: the user finishes here.
    /// </summary>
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
