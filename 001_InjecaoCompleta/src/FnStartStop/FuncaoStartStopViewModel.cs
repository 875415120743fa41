/*
 * Wraps a FuncaoStartStop model object for the view through ModelViewModel, adding no members of
 * its own.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.FnStartStop
{
    public class FuncaoStartStopViewModel : ModelViewModel<FuncaoStartStop>
    {
        public FuncaoStartStopViewModel(FuncaoStartStop modelObject) : base(modelObject)
        {
        }
    }
}
