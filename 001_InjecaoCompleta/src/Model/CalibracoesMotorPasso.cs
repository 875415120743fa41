/*
 * Holds four MotorPasso settings: byte maximum opening, maximum closing and maximum speed, plus a
 * ModoFuncionamentoMotorPasso mode. Setters return early on equal values and otherwise store the
 * value and raise a change notification.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CalibracoesMotorPasso : ModelBase
    {
        /// <summary>
        /// The three byte fields accept only whole values 0–255. A larger number must be cast by
        /// the caller, which keeps the low 8 bits in an unchecked context; for example, (byte)300
        /// gives 44.
        /// </summary>
        private byte _motorPassoAberturaMaxima;
        private byte _motorPassoFechamentoMaximo;
        private ModoFuncionamentoMotorPasso _motorPassoModoFuncionamento;
        private byte _motorPassoVelocidadeMaxima;

        public byte MotorPassoAberturaMaxima
        {
            get { return _motorPassoAberturaMaxima; }
            set
            {
                if (_motorPassoAberturaMaxima == value)
                    return;

                _motorPassoAberturaMaxima = value;
                RaisePropertyChanged(() => MotorPassoAberturaMaxima);
            }
        }

        public byte MotorPassoFechamentoMaximo
        {
            get { return _motorPassoFechamentoMaximo; }
            set
            {
                if (_motorPassoFechamentoMaximo == value)
                    return;

                _motorPassoFechamentoMaximo = value;
                RaisePropertyChanged(() => MotorPassoFechamentoMaximo);
            }
        }

        public ModoFuncionamentoMotorPasso MotorPassoModoFuncionamento
        {
            get { return _motorPassoModoFuncionamento; }
            set
            {
                // Enum values compare by their underlying value, and a new instance starts at that
                // enum's zero value.
                if (_motorPassoModoFuncionamento == value)
                    return;

                _motorPassoModoFuncionamento = value;
                RaisePropertyChanged(() => MotorPassoModoFuncionamento);
            }
        }

        public byte MotorPassoVelocidadeMaxima
        {
            get { return _motorPassoVelocidadeMaxima; }
            set
            {
                if (_motorPassoVelocidadeMaxima == value)
                    return;

                _motorPassoVelocidadeMaxima = value;
                RaisePropertyChanged(() => MotorPassoVelocidadeMaxima);
            }
        }
    }
}
