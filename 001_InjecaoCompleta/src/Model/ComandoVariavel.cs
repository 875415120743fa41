/*
 * Adds three settings (a ushort, a byte and a TipoCarga) to the state inherited from
 * ComandoVariavelPwmConfig. Each setter returns early when the new value equals the stored one, so
 * only real changes reach RaisePropertyChanged. The lambda gives that inherited method the
 * property name without a string literal, so renaming a property cannot leave a stale name behind.
 */
using System;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ComandoVariavel : ComandoVariavelPwmConfig
    {
        private ushort _rotacao;
        private byte _ativarTPSEm;
        private TipoCarga _cargaMapa;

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

        public byte AtivarTPSEm
        {
            get { return _ativarTPSEm; }
            set
            {
                if (_ativarTPSEm == value)
                    return;

                _ativarTPSEm = value;
                RaisePropertyChanged(() => AtivarTPSEm);
            }
        }

        public TipoCarga CargaMapa
        {
            get { return _cargaMapa; }
            set
            {
                if (_cargaMapa == value)
                    return;

                _cargaMapa = value;
                RaisePropertyChanged(() => CargaMapa);
            }
        }
    }
}
