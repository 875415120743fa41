/*
 * Exposes an Eletroventilador model to the view through ModelObject and adds nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ControleEletroventilador
{
    public class EletroventiladorViewModel : ModelViewModel<Eletroventilador>
    {
        public EletroventiladorViewModel(Eletroventilador modelObject) : base(modelObject)
        {
        }
    }
}
