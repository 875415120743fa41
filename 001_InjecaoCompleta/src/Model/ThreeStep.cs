/*
 * A serializable ModelBase with four settings: a ushort RotacaoCorteThreeStep, the decimals
 * PontoIgnicaoThreeStep and PressaoAlvoThreeStep, and an sbyte EnriquecimentoThreeStep. Each
 * setter ignores an equal value; otherwise it stores the value and calls RaisePropertyChanged.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class ThreeStep : ModelBase
    {
        /// <summary>
        /// A ushort, so the rotation lies between 0 and 65535.
        /// </summary>
        private ushort _rotacaoCorteThreeStep;
        private decimal _pontoIgnicaoThreeStep;
        /// <summary>
        /// An sbyte allows negative values, with a range of −128 to 127, unlike the byte settings
        /// used elsewhere in this model.
        /// </summary>
        private sbyte _enriquecimentoThreeStep;
        private decimal _pressaoAlvoThreeStep;

        public ushort RotacaoCorteThreeStep
        {
            get { return _rotacaoCorteThreeStep; }
            set
            {
                if (_rotacaoCorteThreeStep == value)
                    return;

                _rotacaoCorteThreeStep = value;
                RaisePropertyChanged(() => RotacaoCorteThreeStep);
            }
        }

        public decimal PontoIgnicaoThreeStep
        {
            get { return _pontoIgnicaoThreeStep; }
            set
            {
                // Decimals compare by value, so 10.0 assigned over 10 is treated as unchanged and
                // raises nothing.
                if (_pontoIgnicaoThreeStep == value)
                    return;

                _pontoIgnicaoThreeStep = value;
                RaisePropertyChanged(() => PontoIgnicaoThreeStep);
            }
        }

        public sbyte EnriquecimentoThreeStep
        {
            get { return _enriquecimentoThreeStep; }
            set
            {
                if (_enriquecimentoThreeStep == value)
                    return;

                _enriquecimentoThreeStep = value;
                RaisePropertyChanged(() => EnriquecimentoThreeStep);
            }
        }

        public decimal PressaoAlvoThreeStep
        {
            get { return _pressaoAlvoThreeStep; }
            set
            {
                if (_pressaoAlvoThreeStep == value)
                    return;

                _pressaoAlvoThreeStep = value;
                RaisePropertyChanged(() => PressaoAlvoThreeStep);
            }
        }
    }
}
