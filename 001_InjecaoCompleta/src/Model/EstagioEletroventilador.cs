/*
 * Describes one fan stage by activation and deactivation Temperatura values and an
 * air-conditioning flag. The only constructor requires both temperatures, so every instance is
 * built with them supplied. Each setter skips equal values and otherwise calls
 * RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class EstagioEletroventilador : ModelBase
    {
        private Temperatura _temperaturaAtivacao;
        private Temperatura _temperaturaDesativacao;
        private bool _acionamentoArCondicionado;

        /// <summary>
        /// Assigning through the properties runs the == guard and RaisePropertyChanged during
        /// construction. No check compares the activation temperature with the deactivation
        /// temperature.
        /// </summary>
        public EstagioEletroventilador(Temperatura temperaturaAtivacao, Temperatura temperaturaDesativacao)
        {
            TemperaturaAtivacao = temperaturaAtivacao;
            TemperaturaDesativacao = temperaturaDesativacao;
        }

        public Temperatura TemperaturaAtivacao
        {
            get { return _temperaturaAtivacao; }
            set
            {
                // Temperatura values are compared with that type's == operator, so the guard's
                // outcome depends on how Temperatura defines equality.
                if (_temperaturaAtivacao == value)
                    return;

                _temperaturaAtivacao = value;
                RaisePropertyChanged(() => TemperaturaAtivacao);
            }
        }

        public Temperatura TemperaturaDesativacao
        {
            get { return _temperaturaDesativacao; }
            set
            {
                if (_temperaturaDesativacao == value)
                    return;

                _temperaturaDesativacao = value;
                RaisePropertyChanged(() => TemperaturaDesativacao);
            }
        }

        public bool AcionamentoArCondicionado
        {
            get { return _acionamentoArCondicionado; }
            set
            {
                if (_acionamentoArCondicionado == value)
                    return;

                _acionamentoArCondicionado = value;
                RaisePropertyChanged(() => AcionamentoArCondicionado);
            }
        }
    }
}
