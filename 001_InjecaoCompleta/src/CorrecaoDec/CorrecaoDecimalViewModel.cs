/*
 * Exposes a CorrecaoDecimal model to the view through ModelObject, with no extra members.
 */
using InjecaoCompleta.Common;
using ALMETO.Core;

namespace InjecaoCompleta.CorrecaoDec
{
    public class CorrecaoDecimalViewModel : ModelViewModel<CorrecaoDecimal>
    {
        public CorrecaoDecimalViewModel(CorrecaoDecimal modelObject) : base(modelObject)
        {
        }
    }
}
