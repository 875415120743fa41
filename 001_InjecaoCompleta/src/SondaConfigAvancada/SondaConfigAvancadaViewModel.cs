/*
 * Wraps a PidSonda model for the view and carries the CorrecaoIndividualSonda array given at
 * construction beside it. Outside code can read that array but cannot replace it.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.SondaConfigAvancada
{
    public class SondaConfigAvancadaViewModel : ModelViewModel<PidSonda>
    {
        public SondaConfigAvancadaViewModel(PidSonda modelObject, CorrecaoIndividualSonda[] correcaoIndividualSonda) : base(modelObject)
        {
            CorrecaoIndividualSonda = correcaoIndividualSonda;
        }

        public CorrecaoIndividualSonda[] CorrecaoIndividualSonda { get; private set; }
    }
}
