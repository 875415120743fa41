/*
 * Wraps a SaidaTemporizada model object in the shared ModelViewModel base and adds no behaviour of
 * its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.SaidaTemp
{
    public class SaidaTemporizadaViewModel : ModelViewModel<SaidaTemporizada>
    {
        public SaidaTemporizadaViewModel(SaidaTemporizada modelObject) : base(modelObject)
        {
        }
    }
}
