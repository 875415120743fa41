using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class MapaASEStatus : ModelBase
    {
        private byte _tempo;
        private byte _temperatura;
        private ushort _rotacao;
        private decimal _clt;

        public byte Tempo
        {
            get { return _tempo; }
            set
            {
                if (_tempo == value)
                    return;

                _tempo = value;
                RaisePropertyChanged(() => Tempo);
            }
        }

        public byte Temperatura
        {
            get { return _temperatura; }
            set
            {
                if (_temperatura == value)
                    return;

                _temperatura = value;
                RaisePropertyChanged(() => Temperatura);
            }
        }

        public ushort Rotacao
        {
            get { return _rotacao; }
            set
            {
                if (_rotacao == value)
                    return;

                _rotacao = value;
                RaisePropertyChanged(() => Rotacao);
            }
        }

        public decimal Clt
        {
            get { return _clt; }
            set
            {
                if (_clt == value)
                    return;

                _clt = value;
                RaisePropertyChanged(() => Clt);
            }
        }
    }
}
