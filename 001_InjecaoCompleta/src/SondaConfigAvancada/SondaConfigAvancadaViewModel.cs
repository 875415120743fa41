using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.SondaConfigAvancada
{
    /// <summary>The closed loop's advanced settings: the PID of the lambda control and the correction of each injection output.</summary>
    public class SondaConfigAvancadaViewModel : ModelViewModel<PidSonda>
    {
        public SondaConfigAvancadaViewModel(PidSonda modelObject, CorrecaoIndividualSonda[] correcaoIndividualSonda) : base(modelObject)
        {
            CorrecaoIndividualSonda = correcaoIndividualSonda;
        }

        public CorrecaoIndividualSonda[] CorrecaoIndividualSonda { get; private set; }
    }
}
