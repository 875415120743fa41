/*
 * Serializable settings for PWM-driven nitro: minimum fuel pressure and engine temperature,
 * two-step percentage, load type for the map, a delay and its mode, an activation flag, a
 * frequency, and per-gear percentages with an enable flag. Each scalar setter returns early on an
 * unchanged value and otherwise stores it and raises a change notification through ModelBase. The
 * per-gear list is created empty in the constructor and filled from outside.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class NitroPwmConfig : ModelBase
    {
        private decimal _minPressaoComb;
        private decimal _minTempMotor;
        /// <summary>
        /// Byte, 0 to 255, with no range check in this class.
        /// </summary>
        private byte _porcentagemTwoStep;
        private TipoCarga _cargaMapa;
        private decimal _delayNitro;
        /// <summary>
        /// Stored beside DelayNitro without being applied to it here.
        /// </summary>
        private ModoDelayNitro _modoDelayNitro;
        private bool _ativacaoNitro;
        /// <summary>
        /// Decimal, so fractional frequencies are kept exactly.
        /// </summary>
        private decimal _frequencia;
        /// <summary>
        /// Independent of the list: toggling it neither clears nor fills PorcentagemNitroMarchas.
        /// </summary>
        private bool _enablePorcentagemNitroMarchas;

        public NitroPwmConfig()
        {
            // Created here and only here; with the private setter, bound views keep this same
            // collection instance for the object's life, and callers add or remove items rather
            // than replace it.
            PorcentagemNitroMarchas = new ObservableCollection<ByteField>();
        }

        public decimal MinPressaoComb
        {
            get { return _minPressaoComb; }
            set
            {
                if (_minPressaoComb == value)
                    return;

                _minPressaoComb = value;
                RaisePropertyChanged(() => MinPressaoComb);
            }
        }

        public decimal MinTempMotor
        {
            get { return _minTempMotor; }
            set
            {
                if (_minTempMotor == value)
                    return;

                _minTempMotor = value;
                RaisePropertyChanged(() => MinTempMotor);
            }
        }

        public byte PorcentagemTwoStep
        {
            get { return _porcentagemTwoStep; }
            set
            {
                if (_porcentagemTwoStep == value)
                    return;

                _porcentagemTwoStep = value;
                RaisePropertyChanged(() => PorcentagemTwoStep);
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

        public decimal DelayNitro
        {
            get { return _delayNitro; }
            set
            {
                if (_delayNitro == value)
                    return;

                _delayNitro = value;
                RaisePropertyChanged(() => DelayNitro);
            }
        }

        public ModoDelayNitro ModoDelayNitro
        {
            get { return _modoDelayNitro; }
            set
            {
                if (_modoDelayNitro == value)
                    return;

                _modoDelayNitro = value;
                RaisePropertyChanged(() => ModoDelayNitro);
            }
        }

        public bool AtivacaoNitro
        {
            get { return _ativacaoNitro; }
            set
            {
                if (_ativacaoNitro == value)
                    return;

                _ativacaoNitro = value;
                RaisePropertyChanged(() => AtivacaoNitro);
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

        public bool EnablePorcentagemNitroMarchas
        {
            get { return _enablePorcentagemNitroMarchas; }
            set
            {
                if (_enablePorcentagemNitroMarchas == value)
                    return;

                _enablePorcentagemNitroMarchas = value;
                RaisePropertyChanged(() => EnablePorcentagemNitroMarchas);
            }
        }

        /// <summary>
        /// No fixed number of gears: the list starts empty and its length is whatever callers put
        /// in.
        /// </summary>
        public ObservableCollection<ByteField> PorcentagemNitroMarchas { get; private set; }
    }
}
