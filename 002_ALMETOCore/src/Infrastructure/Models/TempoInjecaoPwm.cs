using System;
using System.Collections.Generic;
using ValidationHelpers;

namespace ALMETO.Infrastructure.Models
{
    /// <summary>
    /// Cell of an injection map that a PWM output may use instead (maps 3 and 4: variable valve command, nitro). In
    /// Tempo mode it is an injection time like any other; in Porcentagem mode the output reads it as its duty cycle
    /// (0 to 100 %), which the engine-cycle check does not apply to.
    /// </summary>
    [Serializable]
    public class TempoInjecaoPwm : OperableTempoInjecao
    {
        /// <summary>
        /// Tempo reads the cell as a time, Porcentagem as a duty cycle.
        /// </summary>
        public enum ModoOptions
        {
            Tempo,
            Porcentagem
        }

        private ModoOptions _modo;

        public TempoInjecaoPwm()
        {
        }

        public TempoInjecaoPwm(decimal tempo)
            : base(tempo)
        {
        }

        public ModoOptions Modo
        {
            get { return _modo; }
            set
            {
                if (_modo == value)
                {
                    return;
                }
                _modo = value;
                // The name Modo triggers no validation in RaisePropertyChanged, so the checks
                // below are called explicitly.
                RaisePropertyChanged(() => Modo);
                if (_modo == ModoOptions.Porcentagem)
                {
                    // Turning validation off reruns the duty check, which clears its error. Going
                    // back to Tempo does not turn it on again.
                    ValidatePorcentagem = false;
                }
                else
                {
                    // ValidateModo does nothing in Tempo mode, so this call replaces any leftover
                    // 0–100 % error with the duty-cycle result.
                    ValidateDutyCicle();
                }
                ValidateModo();
            }
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            // The base duty check runs first. In Porcentagem mode, ValidateModo's result is what
            // stays on Tempo.
            base.RaisePropertyChanged(propertyName);
            if (propertyName == nameof(Tempo) || propertyName == nameof(RotationForDutyCicle) || propertyName == nameof(ValidatePorcentagem))
            {
                ValidateModo();
            }
        }

        private void ValidateModo()
        {
            // Bounds are inclusive: 0 and 100 pass, while 120 or -1 set the error.
            if (_modo == ModoOptions.Porcentagem && (Tempo < 0 || Tempo > 100))
            {
                ErrorsContainer.SetErrors(() => Tempo, new List<ValidationError> { new ValidationError(ErrorLevel.High, "O ciclo de trabalho deve estar entre 0 e 100 %") });
            }
            else if (_modo == ModoOptions.Porcentagem)
            {
                ErrorsContainer.ClearErrors(() => Tempo);
            }
        }
    }
}
