/*
 * Serializable ModelBase settings for one sensor: the chosen SensorSondaChoice, an AtivarCorrecao
 * flag, a ModeloWBOption, a decimal SondaAlvoLimite with a byte temperature companion, and a
 * TipoCarga for CargaMapa. Every setter drops assignments equal to the stored value; otherwise it
 * stores the value and calls RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class SensorSonda : ModelBase
    {
        /// <summary>
        /// The starting value of SondaAlvoLimite for each new instance. It is read at run time
        /// because it is static readonly, not const.
        /// </summary>
        public static readonly decimal DefSondaAlvoLimite = 0m;

        /// <summary>
        /// The enum fields Choice, ModeloWB and CargaMapa start at their types' zero values, and
        /// AtivarCorrecao starts false.
        /// </summary>
        private SensorSondaChoice _choice;
        private bool _ativarCorrecao;
        private ModeloWBOption _modeloWB;
        private decimal _sondaAlvoLimite = DefSondaAlvoLimite;
        /// <summary>
        /// A byte, so the temperature is limited to 0–255 and cannot hold a negative value.
        /// </summary>
        private byte _sondaAlvoLimiteTemperatura;
        private TipoCarga _cargaMapa;

        public SensorSondaChoice Choice
        {
            get { return _choice; }
            set
            {
                if (_choice == value)
                    return;

                _choice = value;
                RaisePropertyChanged(() => Choice);
            }
        }

        public bool AtivarCorrecao
        {
            get { return _ativarCorrecao; }
            set
            {
                if (_ativarCorrecao == value)
                    return;

                _ativarCorrecao = value;
                RaisePropertyChanged(() => AtivarCorrecao);
            }
        }

        public ModeloWBOption ModeloWB
        {
            get { return _modeloWB; }
            set
            {
                if (_modeloWB == value)
                    return;

                _modeloWB = value;
                RaisePropertyChanged(() => ModeloWB);
            }
        }

        public decimal SondaAlvoLimite
        {
            get { return _sondaAlvoLimite; }
            set
            {
                // Equal decimals with different scale, such as 0.90 and 0.9, count as unchanged
                // and raise nothing.
                if (_sondaAlvoLimite == value)
                    return;

                _sondaAlvoLimite = value;
                RaisePropertyChanged(() => SondaAlvoLimite);
            }
        }

        public byte SondaAlvoLimiteTemperatura
        {
            get { return _sondaAlvoLimiteTemperatura; }
            set
            {
                if (_sondaAlvoLimiteTemperatura == value)
                    return;

                _sondaAlvoLimiteTemperatura = value;
                RaisePropertyChanged(() => SondaAlvoLimiteTemperatura);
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
