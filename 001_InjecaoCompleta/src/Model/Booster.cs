/*
 * Describes a Booster with a ModoBooster mode, an Acionamento flag and an EstagioBooster
 * collection that the constructor creates empty.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class Booster : ModelBase
    {
        private ModoBooster _modo;
        private bool _acionamento;

        public Booster()
        {
            // Because it is created here and settable only inside the class, Estagios is non-null
            // after construction. Adding or removing stages notifies through the collection's
            // CollectionChanged, not through this class's RaisePropertyChanged.
            Estagios = new ObservableCollection<EstagioBooster>();
        }

        public ModoBooster Modo
        {
            get { return _modo; }
            set
            {
                if (_modo == value)
                    return;

                _modo = value;
                RaisePropertyChanged(() => Modo);
            }
        }

        public bool Acionamento
        {
            get { return _acionamento; }
            set
            {
                if (_acionamento == value)
                    return;

                _acionamento = value;
                RaisePropertyChanged(() => Acionamento);
            }
        }

        public ObservableCollection<EstagioBooster> Estagios { get; private set; }
    }
}
