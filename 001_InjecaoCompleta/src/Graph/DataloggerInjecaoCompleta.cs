using System.Collections.ObjectModel;
using Almeto.Wpf.Graph;
using Semver;

namespace InjecaoCompleta.Graph
{
    public class DataloggerInjecaoCompleta : IDatalogger
    {
        public DataloggerInjecaoCompleta(string name)
        {
            Name = name;
            Canais = new ObservableCollection<ICanal>();
        }

        public string Name { get; private set; }

        public ObservableCollection<ICanal> Canais { get; private set; }

        // The version of the module that recorded it: CanalAnalogico and CanalPressaoExterno keep their raw samples
        // by it.
        public SemVersion VersaoModulo { get; set; }
    }
}
