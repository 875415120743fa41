/*
 * Wraps each input function in a FuncaoEntradaSetupViewModel for the view, giving every one the
 * same array of temperature sensor tables so that each can pick its own table by its function.
 */
using System.Collections.ObjectModel;
using System.Linq;
using ALMETO.Core;
using InjecaoCompleta.Model;
using Almeto.Mvvm;

namespace InjecaoCompleta.FuncoesEntradasSaidas
{
    public class FuncoesEntradasViewModel : PropertyNotificationObject
    {
        public FuncoesEntradasViewModel(FuncaoEntradaCollection funcoesEntrada, ConvertionTable[] tabelasSensoresTemperatura)
        {
            // The list is built once here; inputs added to funcoesEntrada afterwards get no setup
            // view model.
            FuncoesEntrada = new ObservableCollection<FuncaoEntradaSetupViewModel>(
                funcoesEntrada.Select(n => new FuncaoEntradaSetupViewModel(n, tabelasSensoresTemperatura)));
        }

        public ObservableCollection<FuncaoEntradaSetupViewModel> FuncoesEntrada { get; private set; }
    }
}
