/*
 * Datalogger view model that keeps the IDatalogger it was built from and takes that logger's Name
 * as its own.
 */
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.Graph
{
    internal class ExtendedDataloggerViewModel : DataloggerViewModel
    {
        public ExtendedDataloggerViewModel(IDatalogger datalogger) : base(datalogger.Name)
        {
            Datalogger = datalogger;
        }

        public IDatalogger Datalogger { get; private set; }
    }
}
