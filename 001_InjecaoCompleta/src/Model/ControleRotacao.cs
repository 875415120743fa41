/*
 * Holds the RpmInicial value, which notifies listeners only when it really changes, and an
 * Estagios list of EstagioCorteArrancada items that the constructor creates empty for each
 * instance.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ControleRotacao : ModelBase
    {
        private ushort _rpmInicial;

        public ControleRotacao()
        {
            Estagios = new ObservableCollection<EstagioCorteArrancada>();
        }

        public ushort RpmInicial
        {
            get { return _rpmInicial; }
            set
            {
                if (_rpmInicial == value)
                    return;

                _rpmInicial = value;
                RaisePropertyChanged(() => RpmInicial);
            }
        }

        /// <summary>
        /// The private setter fixes the collection instance after construction; adding or removing
        /// items raises the collection's own change events, not RaisePropertyChanged.
        /// </summary>
        public ObservableCollection<EstagioCorteArrancada> Estagios { get; private set; }
    }
}
