/*
 * Wraps one MedidorConfigItem, plus a collection of such wrappers that raises change events.
 */
using System.Collections.ObjectModel;

namespace InjecaoCompleta.Painel
{
    public class MedidorViewModelConfig : ObservableCollection<MedidorViewModel>
    {
    }

    public class MedidorViewModel
    {
        public MedidorConfigItem MedidorConfig { get; set; }
    }
}
