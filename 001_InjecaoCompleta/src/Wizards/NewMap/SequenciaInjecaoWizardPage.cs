using System;
using System.Collections.Generic;
using System.Linq;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap
{
    /// <summary>
    /// How the injectors fire: all together (Normal), in pairs (SemiSequencial) or each in its cylinder's turn
    /// (Sequencial). The base maps hold sequential times; the caller divides them for the other two.
    /// </summary>
    public class SequenciaInjecaoWizardPage : WizardPage
    {
        public enum TipoInjecaoOptions
        {
            Normal,
            SemiSequencial,
            Sequencial
        }

        public const string TipoInjecaoContextKey =
            "InjecaoCompleta.Wizards.NewMap.SequenciaInjecaoWizardPage.TipoInjecaoContextKey";

        private TipoInjecaoOptions _tipoInjecao;

        public string Title => "Sequência de Injeção";

        public IEnumerable<TipoInjecaoOptions> TipoInjecaoOptionsList =>
            Enum.GetValues(typeof(TipoInjecaoOptions)).Cast<TipoInjecaoOptions>();

        [WizardContextField(ContextKey = TipoInjecaoContextKey)]
        public TipoInjecaoOptions TipoInjecao
        {
            get { return _tipoInjecao; }
            set { SetAndRaiseIfNecessary(ref _tipoInjecao, value); }
        }

        /// <summary>
        /// The valve timing matters only for multipoint injection; a single-point map goes on to the compression.
        /// </summary>
        public override WizardPage GetNextPage()
        {
            var mapa = (SFI)Wizard.Context[SFIWizard.MapaContextKey];
            if (mapa.ConfiguracoesInjecao.TipoInjecaoMotor == TipoInjecaoMotor.Monoponto)
            {
                return new TaxaCompressaoMotorWizardPage();
            }
            return new ComandoValvulasWizardPage();
        }
    }
}
