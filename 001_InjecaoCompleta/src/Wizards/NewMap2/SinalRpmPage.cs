using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Wizards.NewMap2
{
    /// <summary>
    /// The rotation signal: the sensor of the trigger wheel.
    /// </summary>
    internal class SinalRpmPage : NewMap2WizardPage
    {
        public SinalRpmPage()
        {
            Title = "Sinal de Rotação";
            Color = Colors.SlateGray;
        }

        public IEnumerable<SensorRodaFonica> SensorRodaFonicaOptions =>
            Enum.GetValues(typeof(SensorRodaFonica)).Cast<SensorRodaFonica>();

        public override WizardPage GetNextPage()
        {
            return new SinalFasePage();
        }
    }
}
