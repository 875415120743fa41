/*
 * Exposes a ControleFreio model object to the view through ModelViewModel, adding no members of
 * its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model.EBC;

namespace InjecaoCompleta.EBC
{
    public class ControleFreioViewModel : ModelViewModel<ControleFreio>
    {
        public ControleFreioViewModel(ControleFreio modelObject) : base(modelObject)
        {
        }
    }
}
