/*
 * Runs the new-map wizard over a given SFI map. The constructor stores the map in the context
 * under MapaContextKey, where pages such as SequenciaInjecaoWizardPage read it, and then starts on
 * SFIWizardPage. ForceCreateMap sets IsForceCreateMap before cancelling, so a caller can tell a
 * forced creation from a plain cancel.
 */
using Almeto.Mvvm;
using InjecaoCompleta.Model;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta.Wizards.NewMap
{
    public class SFIWizard : Wizard
    {
        public const string MapaContextKey = "InjecaoCompleta.Wizards.NewMap.SFIWizard.MapaContextKey";

        private bool _isForceCreateMap;

        public SFIWizard(SFI mapa, IUIInteractionService uiService)
            : base(uiService)
        {
            Context[MapaContextKey] = mapa;
            ForceCreateMapCommand = new DelegateCommand(ForceCreateMap);
            Start(new SFIWizardPage());
        }

        public bool IsForceCreateMap
        {
            get { return _isForceCreateMap; }
            private set { SetAndRaiseIfNecessary(ref _isForceCreateMap, value); }
        }

        public DelegateCommand ForceCreateMapCommand { get; }

        private void ForceCreateMap()
        {
            IsForceCreateMap = true;
            CancelCommand.Execute();
        }
    }
}
