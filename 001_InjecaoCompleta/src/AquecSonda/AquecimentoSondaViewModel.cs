/*
 * Wraps an AquecimentoSonda model object for binding by handing it straight to the ModelViewModel
 * base constructor.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.AquecSonda
{
  public class AquecimentoSondaViewModel : ModelViewModel<AquecimentoSonda>
  {
    public AquecimentoSondaViewModel(AquecimentoSonda modelObject) : base(modelObject)
    {
    }
  }
}
