namespace Almeto.Wpf.Graph
{
    // A recorded datalogger, as the list of dataloggers names it.
    public interface IDatalogger
    {
        string Name { get; }
    }

    public class DataloggerViewModel
    {
        public DataloggerViewModel(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
