/*
 * Stores brake-control settings behind setters that skip equal values and otherwise call
 * RaisePropertyChanged: an output flag, decimal values for activation, burnout and two-step
 * targets and frequency, and a byte intensity.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EBC
{
    [Serializable]
    public class ControleFreio : ModelBase
    {
        /// <summary>
        /// These are public read-only starting values for the two targets. Both are 0m, the same as
        /// an unset decimal, so an instance's targets start at zero either way.
        /// </summary>
        public static readonly decimal DefAlvoBurnout = 0m;
        public static readonly decimal DefAlvoTwoStep = 0m;

        private bool _ativarSaida;
        private decimal _ativarFreio;
        /// <summary>
        /// The field initializers copy the static defaults into each new instance before any
        /// constructor code runs, and no constructor here overrides them.
        /// </summary>
        private decimal _alvoBurnout = DefAlvoBurnout;
        private decimal _alvoTwoStep = DefAlvoTwoStep;
        private decimal _frequencia;
        /// <summary>
        /// Intensidade is a byte, 0 to 255, and its setter applies no narrower bound.
        /// </summary>
        private byte _intensidade;

        public bool AtivarSaida
        {
            get { return _ativarSaida; }
            set
            {
                if (_ativarSaida == value)
                    return;

                _ativarSaida = value;
                RaisePropertyChanged(() => AtivarSaida);
            }
        }

        public decimal AtivarFreio
        {
            get { return _ativarFreio; }
            set
            {
                // AtivarFreio is a decimal, not a bool like AtivarSaida, so it stores any numeric
                // value given.
                if (_ativarFreio == value)
                    return;

                _ativarFreio = value;
                RaisePropertyChanged(() => AtivarFreio);
            }
        }

        public decimal AlvoBurnout
        {
            get { return _alvoBurnout; }
            set
            {
                if (_alvoBurnout == value)
                    return;

                _alvoBurnout = value;
                RaisePropertyChanged(() => AlvoBurnout);
            }
        }

        public decimal AlvoTwoStep
        {
            get { return _alvoTwoStep; }
            set
            {
                if (_alvoTwoStep == value)
                    return;

                _alvoTwoStep = value;
                RaisePropertyChanged(() => AlvoTwoStep);
            }
        }

        public decimal Frequencia
        {
            get { return _frequencia; }
            set
            {
                if (_frequencia == value)
                    return;

                _frequencia = value;
                RaisePropertyChanged(() => Frequencia);
            }
        }

        public byte Intensidade
        {
            get { return _intensidade; }
            set
            {
                if (_intensidade == value)
                    return;

                _intensidade = value;
                RaisePropertyChanged(() => Intensidade);
            }
        }
    }
}
