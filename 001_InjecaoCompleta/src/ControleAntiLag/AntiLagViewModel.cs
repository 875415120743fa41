/*
 * Exposes an AntiLag model to the view through ModelObject, nothing more.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.ControleAntiLag
{
    public class AntiLagViewModel : ModelViewModel<AntiLag>
    {
        public AntiLagViewModel(AntiLag modelObject) : base(modelObject)
        {
        }
    }
}
