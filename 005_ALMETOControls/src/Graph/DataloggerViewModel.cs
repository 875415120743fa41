/*
 * Declares a named datalogger interface and a view model whose name is fixed at construction; the
 * view model does not implement that interface.
 */
namespace Almeto.Wpf.Graph
{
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
