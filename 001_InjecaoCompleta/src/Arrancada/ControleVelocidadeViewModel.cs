/*
 * Wraps a ControleVelocidade model through ModelViewModel<ControleVelocidade>, adding no members
 * of its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Arrancada
{
    public class ControleVelocidadeViewModel : ModelViewModel<ControleVelocidade>
    {
        public ControleVelocidadeViewModel(ControleVelocidade modelObject) : base(modelObject)
        {
        }
    }
}
