/*
 * Lets the user pick a Nivel from every enum value, with Media as the default. When the wizard
 * leaves the page, it stores the choice under VazaoInjetoresContextKey. Next always goes to
 * SequenciaInjecaoWizardPage, which then branches on the map's TipoInjecaoMotor.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InjecaoCompleta.Wizards.NewMap
{
    public class VazaoInjetoresWizardPage : WizardPage
    {
        public const string VazaoInjetoresContextKey =
            "InjecaoCompleta.Wizards.NewMap.VazaoInjetoresWizardPage.VazaoInjetoresContextKey";

        private Nivel _vazaoInjetores = Nivel.Media;

        public string Title => "Vazão dos Injetores";

        public IEnumerable<Nivel> VazaoInjetoresOptions => Enum.GetValues(typeof(Nivel)).Cast<Nivel>();

        [WizardContextField(ContextKey = VazaoInjetoresContextKey)]
        public Nivel VazaoInjetores
        {
            get { return _vazaoInjetores; }
            set { SetAndRaiseIfNecessary(ref _vazaoInjetores, value); }
        }

        public override WizardPage GetNextPage()
        {
            return new SequenciaInjecaoWizardPage();
        }
    }
}
