/*
 * Holds a byte enrichment value for the electric fan, with a setter that skips equal values and
 * otherwise calls RaisePropertyChanged. It also holds a list of EstagioEletroventilador stages,
 * created empty in the constructor and not replaced afterwards.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class Eletroventilador : ModelBase
    {
        private byte _enriquecimento;

        public Eletroventilador()
        {
            Estagios = new ObservableCollection<EstagioEletroventilador>();
        }

        public byte Enriquecimento
        {
            get { return _enriquecimento; }
            set
            {
                if (_enriquecimento == value)
                    return;

                _enriquecimento = value;
                RaisePropertyChanged(() => Enriquecimento);
            }
        }

        public ObservableCollection<EstagioEletroventilador> Estagios { get; private set; }
    }
}
