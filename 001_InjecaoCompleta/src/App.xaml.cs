using System.Windows;

namespace InjecaoCompleta
{
    public partial class App : Application
    {
    }
}
