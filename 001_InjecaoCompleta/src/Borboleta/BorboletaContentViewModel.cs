/*
 * Wraps the throttle-body models in view models: one for general settings, one for idle settings,
 * and a container that pairs them. Each wrapper builds its map view model once, in its
 * constructor, from the map held by the model it receives. That map view model stays tied to that
 * model instance. Because the setters are private, replacing a model means building a new view
 * model.
 */
using Almeto.Mvvm;
using InjecaoCompleta.Common;
using InjecaoCompleta.Mapa;
using InjecaoCompleta.Model;

namespace InjecaoCompleta
{
    public class BorboletaConfiguracoesGeraisViewModel : ModelViewModel<BorboletaConfiguracoesGerais>
    {
        public BorboletaConfiguracoesGeraisViewModel(BorboletaConfiguracoesGerais modelObject) : base(modelObject)
        {
            MapaPedalTPS = new MapaPedalTPSViewModel(modelObject.MapaTPS);
        }

        public MapaPedalTPSViewModel MapaPedalTPS { get; private set; }
    }

    public class BorboletaMarchaLentaViewModel : ModelViewModel<BorboletaMarchaLenta>
    {
        public BorboletaMarchaLentaViewModel(BorboletaMarchaLenta modelObject) : base(modelObject)
        {
            MapaLenta = new MapaLentaBorboletaViewModel(modelObject.MapaLenta);
        }

        public MapaLentaBorboletaViewModel MapaLenta { get; private set; }
    }

    public class BorboletaContentViewModel : PropertyNotificationObject
    {
        public BorboletaContentViewModel(BorboletaConfiguracoesGerais configuracoesGerais, BorboletaMarchaLenta marchaLenta)
        {
            // Both children are created here from the models passed in, and the container never
            // swaps them afterwards.
            BorboletaConfiguracoesGerais = new BorboletaConfiguracoesGeraisViewModel(configuracoesGerais);
            BorboletaMarchaLenta = new BorboletaMarchaLentaViewModel(marchaLenta);
        }

        public BorboletaConfiguracoesGeraisViewModel BorboletaConfiguracoesGerais { get; private set; }

        public BorboletaMarchaLentaViewModel BorboletaMarchaLenta { get; private set; }
    }
}
