/*
 * Second form of the quick-injection settings: a load variation and a maximum pulse as bytes, plus
 * separate cold and hot EstagioInjecaoRapida objects, with setters notifying only on change.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class InjecaoRapidaV2 : ModelBase
    {
        private byte _variacaoCargaRapida;
        private byte _pulsoMaximo;
        private EstagioInjecaoRapida _frio;
        private EstagioInjecaoRapida _quente;

        public InjecaoRapidaV2()
        {
            // Both stages are created here so a new instance starts with non-null stages; the
            // setters still accept null or a replacement object.
            Frio = new EstagioInjecaoRapida();
            Quente = new EstagioInjecaoRapida();
        }

        public byte VariacaoCargaRapida
        {
            get { return _variacaoCargaRapida; }
            set
            {
                if (_variacaoCargaRapida == value)
                    return;

                _variacaoCargaRapida = value;
                RaisePropertyChanged(() => VariacaoCargaRapida);
            }
        }

        /// <summary>
        /// Byte here, while InjecaoRapida keeps PulsoMaximo as decimal.
        /// </summary>
        public byte PulsoMaximo
        {
            get { return _pulsoMaximo; }
            set
            {
                if (_pulsoMaximo == value)
                    return;

                _pulsoMaximo = value;
                RaisePropertyChanged(() => PulsoMaximo);
            }
        }

        public EstagioInjecaoRapida Frio
        {
            get { return _frio; }
            set
            {
                // This notification covers assigning a stage object only, not changes made inside
                // the stage.
                if (_frio == value)
                    return;

                _frio = value;
                RaisePropertyChanged(() => Frio);
            }
        }

        public EstagioInjecaoRapida Quente
        {
            get { return _quente; }
            set
            {
                if (_quente == value)
                    return;

                _quente = value;
                RaisePropertyChanged(() => Quente);
            }
        }
    }
}
