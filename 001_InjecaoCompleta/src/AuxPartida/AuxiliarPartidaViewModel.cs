/*
 * Forwards an AuxiliarPartida model to ModelViewModel<AuxiliarPartida> and declares nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.AuxPartida
{
    public class AuxiliarPartidaViewModel : ModelViewModel<AuxiliarPartida>
    {
        public AuxiliarPartidaViewModel(AuxiliarPartida modelObject) : base(modelObject)
        {
        }
    }
}
