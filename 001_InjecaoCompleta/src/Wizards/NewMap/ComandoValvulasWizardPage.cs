/*
 * Lets the user pick a NivelGraduacao from every value of that enum, with MediaGraduacao as the
 * default. When the wizard leaves the page, it stores the choice in its context under
 * GraduacaoContextKey. Next always leads to TaxaCompressaoMotorWizardPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InjecaoCompleta.Wizards.NewMap
{
    public class ComandoValvulasWizardPage : WizardPage
    {
        public const string GraduacaoContextKey =
            "InjecaoCompleta.Wizards.NewMap.ComandoValvulasWizardPage.GraduacaoContextKey";

        private NivelGraduacao _graduacao = NivelGraduacao.MediaGraduacao;

        public string Title => "Comando de Válvulas";

        public IEnumerable<NivelGraduacao> GraduacaoOptions =>
            Enum.GetValues(typeof(NivelGraduacao)).Cast<NivelGraduacao>();

        [WizardContextField(ContextKey = GraduacaoContextKey)]
        public NivelGraduacao Graduacao
        {
            get { return _graduacao; }
            set { SetAndRaiseIfNecessary(ref _graduacao, value); }
        }

        public override WizardPage GetNextPage()
        {
            return new TaxaCompressaoMotorWizardPage();
        }
    }
}
