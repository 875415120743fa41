/*
 * Forwards an AtuadorFordV8 model to ModelViewModel<AtuadorFordV8> and declares nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.AtuadorFord
{
    public class AtuadorFordV8ViewModel : ModelViewModel<AtuadorFordV8>
    {
        public AtuadorFordV8ViewModel(AtuadorFordV8 modelObject) : base(modelObject)
        {
        }
    }
}
