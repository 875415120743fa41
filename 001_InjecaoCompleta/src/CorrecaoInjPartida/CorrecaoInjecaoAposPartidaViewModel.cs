/*
 * Exposes a CorrecaoInjecaoAposPartida model to the view through the inherited ModelObject, adding
 * no state or commands.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CorrecaoInjPartida
{
    public class CorrecaoInjecaoAposPartidaViewModel : ModelViewModel<CorrecaoInjecaoAposPartida>
    {
        public CorrecaoInjecaoAposPartidaViewModel(CorrecaoInjecaoAposPartida modelObject) : base(modelObject)
        {
        }
    }
}
