/*
 * Wraps a ControleContraPressao model and builds, once in the constructor, a map view model over
 * the model's Mapa, exposed as Mapa.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Mapa;
using InjecaoCompleta.Model;

namespace InjecaoCompleta.CtrlContraPressao
{
    public class ControleContraPressaoViewModel : ModelViewModel<ControleContraPressao>
    {
        public ControleContraPressaoViewModel(ControleContraPressao modelObject) : base(modelObject)
        {
            Mapa = new MapaContraPressaoViewModel(modelObject.Mapa);
        }

        public MapaContraPressaoViewModel Mapa { get; private set; }
    }
}
