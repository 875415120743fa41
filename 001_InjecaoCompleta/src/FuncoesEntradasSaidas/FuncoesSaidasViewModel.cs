using System.Collections.ObjectModel;
using InjecaoCompleta.Model;
using Almeto.Mvvm;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    /// <summary>The function of each output of the module.</summary>
    public class FuncoesSaidasViewModel : PropertyNotificationObject
    {
        public FuncoesSaidasViewModel(ObservableCollection<FuncaoSaida> funcoesSaida)
        {
            FuncoesSaida = funcoesSaida;
        }

        public ObservableCollection<FuncaoSaida> FuncoesSaida { get; private set; }
    }
}
