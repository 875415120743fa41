using Almeto.Mvvm;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Sensores
{
    /// <summary>The lambda sensor of the closed loop: the choice of sensor (SensorSondaOptions) over SensorSonda.Choice.</summary>
    public class SensorSondaViewModel : ModelViewModel<SensorSonda>
    {
        private readonly PropertyObserver<SensorSonda> _sensorSondaObserver;

        public SensorSondaViewModel(SensorSonda modelObject)
            : base(modelObject)
        {
            SensorSondaOptions = new EnumOptions<SensorSondaChoice>(
                GetEnumValues<SensorSondaChoice>(), () => ModelObject.Choice, n => ModelObject.Choice = n);
            _sensorSondaObserver = new PropertyObserver<SensorSonda>(modelObject)
                .RegisterHandler(n => n.Choice, n => SensorSondaOptions.Refresh());
        }

        public EnumOptions<SensorSondaChoice> SensorSondaOptions { get; private set; }
    }
}
