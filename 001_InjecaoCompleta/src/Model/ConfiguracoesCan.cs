/*
 * Holds an enum setting and a bool setting on a serializable ModelBase. Each setter stores the
 * value and calls the inherited RaisePropertyChanged only when the value differs, so assigning the
 * same value again changes nothing and notifies no one.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ConfiguracoesCan : ModelBase
    {
        private TipoPainelCan _tipoPainelCan;
        private bool _enviarMedidores;

        public TipoPainelCan TipoPainelCan
        {
            get { return _tipoPainelCan; }
            set
            {
                if (_tipoPainelCan == value)
                    return;

                _tipoPainelCan = value;
                RaisePropertyChanged(() => TipoPainelCan);
            }
        }

        public bool EnviarMedidores
        {
            get { return _enviarMedidores; }
            set
            {
                if (_enviarMedidores == value)
                    return;

                _enviarMedidores = value;
                RaisePropertyChanged(() => EnviarMedidores);
            }
        }
    }
}
