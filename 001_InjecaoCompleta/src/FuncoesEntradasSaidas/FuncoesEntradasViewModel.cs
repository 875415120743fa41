using System.Collections.ObjectModel;
using System.Linq;
using ALMETO.Core;
using InjecaoCompleta.Model;
using Almeto.Mvvm;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    /// <summary>The setup of the module's inputs, one FuncaoEntradaSetupViewModel per input of the map.</summary>
    public class FuncoesEntradasViewModel : PropertyNotificationObject
    {
        public FuncoesEntradasViewModel(FuncaoEntradaCollection funcoesEntrada, ConvertionTable[] tabelasSensoresTemperatura)
        {
            FuncoesEntrada = new ObservableCollection<FuncaoEntradaSetupViewModel>(
                funcoesEntrada.Select(n => new FuncaoEntradaSetupViewModel(n, tabelasSensoresTemperatura)));
        }

        public ObservableCollection<FuncaoEntradaSetupViewModel> FuncoesEntrada { get; private set; }
    }
}
