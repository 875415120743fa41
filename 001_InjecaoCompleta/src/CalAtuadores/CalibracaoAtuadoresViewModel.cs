/*
 * Exposes a CalibracaoAtuadores model to the view through ModelObject and adds no behavior of its
 * own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model.EBC;

namespace InjecaoCompleta.CalAtuadores
{
    public class CalibracaoAtuadoresViewModel : ModelViewModel<CalibracaoAtuadores>
    {
        public CalibracaoAtuadoresViewModel(CalibracaoAtuadores modelObject) : base(modelObject)
        {
        }
    }
}
