/*
 * Ends the SFI flow. The user picks a Nivel, with Media as the default, which is stored under
 * TaxaCompressaoMotorContextKey when Finish runs. The page keeps the base GetNextPage, which
 * returns null. It marks itself final on attach, and the wizard reacts to that change by disabling
 * Next and enabling Finish.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InjecaoCompleta.Wizards.NewMap
{
    public class TaxaCompressaoMotorWizardPage : WizardPage
    {
        public const string TaxaCompressaoMotorContextKey =
            "InjecaoCompleta.Wizards.NewMap.TaxaCompressaoMotorWizardPage.TaxaCompressaoMotorContextKey";

        private Nivel _taxaCompressaoMotor = Nivel.Media;

        public string Title => "Taxa de Compressão do Motor";

        public IEnumerable<Nivel> TaxaCompressaoMotorOptions => Enum.GetValues(typeof(Nivel)).Cast<Nivel>();

        [WizardContextField(ContextKey = TaxaCompressaoMotorContextKey)]
        public Nivel TaxaCompressaoMotor
        {
            get { return _taxaCompressaoMotor; }
            set { SetAndRaiseIfNecessary(ref _taxaCompressaoMotor, value); }
        }

        public override void OnAttached()
        {
            base.OnAttached();
            IsFinal = true;
        }
    }
}
