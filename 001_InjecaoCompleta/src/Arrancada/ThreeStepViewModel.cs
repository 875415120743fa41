/*
 * Forwards a ThreeStep model to ModelViewModel<ThreeStep>; declares nothing else.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.Arrancada
{
    public class ThreeStepViewModel : ModelViewModel<ThreeStep>
    {
        public ThreeStepViewModel(ThreeStep modelObject) : base(modelObject)
        {
        }
    }
}
