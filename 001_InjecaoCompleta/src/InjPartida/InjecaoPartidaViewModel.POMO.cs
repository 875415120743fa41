/*
 * Wraps an InjecaoPartida model for binding and adds nothing to the base view model.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;
using Almeto.Mvvm;

namespace InjecaoCompleta.InjPartida
{
    public class InjecaoPartidaViewModel : ModelViewModel<InjecaoPartida>
    { 
        public InjecaoPartidaViewModel(InjecaoPartida modelObject) : base(modelObject)
        {
        }
    }
}
