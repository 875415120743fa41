/*
 * Wizard page for engine characteristics. It offers a fixed list of cylinder counts and a
 * compression ratio chosen from every TaxaCompressaoOptions value. The ratio property is tagged
 * with a wizard context key, and the page then leads to SinalRpmPage.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace InjecaoCompleta.Wizards.NewMap2
{
    public class CaracteristicasMotorPage : NewMap2WizardPage
    {
        public const string TaxaCompressaoContextKey =
            "InjecaoCompleta.Wizards.NewMap2.CaracteristicasMotorPage.TaxaCompressao";

        private TaxaCompressaoOptions _taxaCompressao;

        public CaracteristicasMotorPage()
        {
            Title = "Características do Motor";
            Color = System.Windows.Media.Colors.SlateGray;
        }

        /// <summary>
        /// Only 1, 2 and 4 are offered; supporting another count means editing this list.
        /// </summary>
        public IEnumerable<byte> NumCilindrosOptions { get; } = new List<byte>()
        {
            1, 2, 4
        };

        public IEnumerable<TaxaCompressaoOptions> TaxaCompressaoOptions
        {
            get { return Enum.GetValues(typeof(TaxaCompressaoOptions)).Cast<TaxaCompressaoOptions>(); }
        }

        [WizardContextField(ContextKey = TaxaCompressaoContextKey)]
        public TaxaCompressaoOptions TaxaCompressao
        {
            get { return _taxaCompressao; }
            // Equal values return early, so PropertyChanged is raised only on a real change.
            set
            {
                if (_taxaCompressao == value)
                {
                    return;
                }
                _taxaCompressao = value;
                RaisePropertyChanged("TaxaCompressao");
            }
        }

        public override WizardPage GetNextPage()
        {
            return new SinalRpmPage();
        }
    }
}
