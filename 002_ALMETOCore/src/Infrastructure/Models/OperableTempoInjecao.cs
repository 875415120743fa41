/*
 * Makes an injection time operable through Value and checks whether it fits within one engine
 * cycle. Notifications for Tempo, RotationForDutyCicle or ValidatePorcentagem that reach the
 * RaisePropertyChanged override rerun ValidateDutyCicle. The error on Tempo therefore follows
 * whichever of the three changed last. The error is set only when ValidatePorcentagem is on, a
 * rotation is known and the duty exceeds 100 %; in every other case the error is cleared.
 */
using System;
using System.Collections.Generic;
using ALMETO.Core;
using ValidationHelpers;

namespace ALMETO.Infrastructure.Models
{
    [Serializable]
    public class OperableTempoInjecao : TempoInjecao, IOperable, IEquatable<OperableTempoInjecao>
    {
        /// <summary>ms of one four-stroke cycle (two turns) at 1 rpm, times 100 %: duty % = Tempo × rpm / 1200.</summary>
        private const decimal FatorDutyCicle = 1200m;

        /// <summary>
        /// Null means no rotation is known, and the duty-cycle check is then skipped.
        /// </summary>
        private ushort? _rotationForDutyCicle;
        private bool _validatePorcentagem;

        public OperableTempoInjecao()
        {
        }

        public OperableTempoInjecao(decimal tempo)
            : base(tempo)
        {
        }

        public decimal Value
        {
            get { return Tempo; }
            set { Tempo = value; }
        }

        /// <summary>Rotation (rpm) at which the duty cycle of Tempo is judged: the row's, or the maximum one in a simplified map.</summary>
        public ushort? RotationForDutyCicle
        {
            get { return _rotationForDutyCicle; }
            set
            {
                if (_rotationForDutyCicle == value)
                {
                    return;
                }
                _rotationForDutyCicle = value;
                RaisePropertyChanged(() => RotationForDutyCicle);
            }
        }

        public bool ValidatePorcentagem
        {
            get { return _validatePorcentagem; }
            set
            {
                if (_validatePorcentagem == value)
                {
                    return;
                }
                _validatePorcentagem = value;
                RaisePropertyChanged(() => ValidatePorcentagem);
            }
        }

        /// <summary>
        /// Equality looks at Tempo alone; the rotation and the validation flag are ignored.
        /// </summary>
        public bool Equals(OperableTempoInjecao other)
        {
            return other != null && other.Tempo == Tempo;
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            base.RaisePropertyChanged(propertyName);
            if (propertyName == nameof(Tempo))
            {
                // Value mirrors Tempo, so listeners bound to Value need their own notification.
                base.RaisePropertyChanged(nameof(Value));
            }
            if (propertyName == nameof(Tempo) || propertyName == nameof(RotationForDutyCicle) || propertyName == nameof(ValidatePorcentagem))
            {
                ValidateDutyCicle();
            }
        }

        protected void ValidateDutyCicle()
        {
            // Example: Tempo 12 ms at 6000 rpm gives 12 × 6000 / 1200 = 60 %, which passes; Tempo
            // 25 ms at the same rotation gives 125 % and sets the error.
            if (ValidatePorcentagem && RotationForDutyCicle.HasValue && Tempo * RotationForDutyCicle.Value / FatorDutyCicle > 100m)
            {
                var message = string.Format("O tempo de injeção passa de 100% do ciclo do motor a {0} rpm", RotationForDutyCicle.Value);
                ErrorsContainer.SetErrors(() => Tempo, new List<ValidationError> { new ValidationError(ErrorLevel.High, message) });
            }
            else
            {
                // Turning the check off or clearing the rotation also lands here and drops an
                // earlier error on Tempo.
                ErrorsContainer.ClearErrors(() => Tempo);
            }
        }
    }
}
