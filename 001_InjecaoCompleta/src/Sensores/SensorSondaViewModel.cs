/*
 * Shows the probe's Choice as a list of enum options that read and write ModelObject.Choice
 * directly. A property observer on the model refreshes that list whenever Choice changes,
 * including changes that do not come through these options.
 */
using Almeto.Mvvm;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Sensores
{
    public class SensorSondaViewModel : ModelViewModel<SensorSonda>
    {
        private readonly PropertyObserver<SensorSonda> _sensorSondaObserver;

        public SensorSondaViewModel(SensorSonda modelObject)
            : base(modelObject)
        {
            SensorSondaOptions = new EnumOptions<SensorSondaChoice>(
                GetEnumValues<SensorSondaChoice>(), () => ModelObject.Choice, n => ModelObject.Choice = n);
            // Without this handler, a change to Choice made elsewhere on the model would leave
            // SensorSondaOptions showing the old selection. Refresh reads the value again through
            // the getter passed above.
            _sensorSondaObserver = new PropertyObserver<SensorSonda>(modelObject)
                .RegisterHandler(n => n.Choice, n => SensorSondaOptions.Refresh());
        }

        public EnumOptions<SensorSondaChoice> SensorSondaOptions { get; private set; }
    }
}
