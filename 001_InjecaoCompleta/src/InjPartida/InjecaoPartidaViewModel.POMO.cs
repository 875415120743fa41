using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.InjPartida
{
    public class InjecaoPartidaViewModel : ModelViewModel<InjecaoPartida>
    { 
        public InjecaoPartidaViewModel(InjecaoPartida modelObject) : base(modelObject)
        {
        }
    }
}
