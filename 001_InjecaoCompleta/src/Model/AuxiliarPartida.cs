/*
 * Holds four decimal AuxiliarPartida settings in Frio/Quente pairs, each pair being a temperature
 * and a time. Setters return early on an equal value; otherwise they store it and raise a change
 * notification. No ordering between the Frio and Quente values is checked here.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class AuxiliarPartida : ModelBase
    {
        private decimal _temperaturaFrio;
        private decimal _temperaturaQuente;
        private decimal _tempoFrio;
        private decimal _tempoQuente;

        public decimal TemperaturaFrio
        {
            get { return _temperaturaFrio; }
            set
            {
                // Equality is by decimal value, so 10.0 replacing 10 counts as no change and
                // nothing is raised.
                if (_temperaturaFrio == value)
                    return;

                _temperaturaFrio = value;
                RaisePropertyChanged(() => TemperaturaFrio);
            }
        }

        public decimal TemperaturaQuente
        {
            get { return _temperaturaQuente; }
            set
            {
                if (_temperaturaQuente == value)
                    return;

                _temperaturaQuente = value;
                RaisePropertyChanged(() => TemperaturaQuente);
            }
        }

        public decimal TempoFrio
        {
            get { return _tempoFrio; }
            set
            {
                if (_tempoFrio == value)
                    return;

                // The four properties are independent: setting TempoFrio never raises a
                // notification for TemperaturaFrio.
                _tempoFrio = value;
                RaisePropertyChanged(() => TempoFrio);
            }
        }

        public decimal TempoQuente
        {
            get { return _tempoQuente; }
            set
            {
                if (_tempoQuente == value)
                    return;

                _tempoQuente = value;
                RaisePropertyChanged(() => TempoQuente);
            }
        }
    }
}
