/*
 * First page of the SFI wizard. The user picks a TipoCombustivel from every enum value, with
 * Etanol as the default. When the wizard leaves the page, it stores the choice under
 * TipoCombustivelContextKey. Next always leads to VazaoInjetoresWizardPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InjecaoCompleta.Wizards.NewMap
{
    public class SFIWizardPage : WizardPage
    {
        public const string TipoCombustivelContextKey =
            "InjecaoCompleta.Wizards.NewMap.SFIWizardPage.TipoCombustivelContextKey";

        private TipoCombustivel _tipoCombustivel = TipoCombustivel.Etanol;

        public string Title => "Combustível";

        public IEnumerable<TipoCombustivel> TipoCombustivelOptions =>
            Enum.GetValues(typeof(TipoCombustivel)).Cast<TipoCombustivel>();

        [WizardContextField(ContextKey = TipoCombustivelContextKey)]
        public TipoCombustivel TipoCombustivel
        {
            get { return _tipoCombustivel; }
            set { SetAndRaiseIfNecessary(ref _tipoCombustivel, value); }
        }

        public override WizardPage GetNextPage()
        {
            return new VazaoInjetoresWizardPage();
        }
    }
}
