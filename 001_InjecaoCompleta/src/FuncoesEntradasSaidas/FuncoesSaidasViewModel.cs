/*
 * Hands the output functions to the view as they are: the view binds to the very collection passed
 * in, so its changes show directly.
 */
using System.Collections.ObjectModel;
using InjecaoCompleta.Model;
using Almeto.Mvvm;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    public class FuncoesSaidasViewModel : PropertyNotificationObject
    {
        public FuncoesSaidasViewModel(ObservableCollection<FuncaoSaida> funcoesSaida)
        {
            FuncoesSaida = funcoesSaida;
        }

        public ObservableCollection<FuncaoSaida> FuncoesSaida { get; private set; }
    }
}
