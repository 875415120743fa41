using Almeto.Mvvm;
using InjecaoCompleta.Model;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta.Wizards.NewMap
{
    /// <summary>
    /// The new-map wizard: asks the fuel, the injectors' flow, the injection sequence, the valve timing and the
    /// compression; the caller then builds the map from the base files those answers name. The map itself is in
    /// Context under MapaContextKey. ForceCreateMapCommand leaves the wizard asking for the map without its answers.
    /// </summary>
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

        /// <summary>
        /// The user left the wizard asking for the map anyway: it is created without the base files.
        /// </summary>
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
