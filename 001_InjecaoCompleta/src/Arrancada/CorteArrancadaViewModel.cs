/*
 * Hands a CorteArrancada model to ModelViewModel<CorteArrancada> and declares nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Arrancada
{
    public class CorteArrancadaViewModel : ModelViewModel<CorteArrancada>
    {
        public CorteArrancadaViewModel(CorteArrancada modelObject) : base(modelObject)
        {
        }
    }
}
