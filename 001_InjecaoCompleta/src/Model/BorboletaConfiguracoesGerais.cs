/*
 * Gathers general BorboletaConfiguracoesGerais settings: an operating mode, byte timing and
 * opening limits, a ForcaAtuacao, a ushort RPM limiter, three decimals Kp, Ki and Kd, and an IMapa
 * over OperableTPS, TPS and RPM. Every setter compares with the stored field and returns on
 * equality. Otherwise it stores the value and raises a change notification for that property
 * alone.
 */
using System;
using ALMETO.Core;
using ALMETO.Infrastructure.Models;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class BorboletaConfiguracoesGerais : ModelBase
    {
        private BorboletaModoFuncionamento _modoFuncionamento;
        /// <summary>
        /// As bytes, TempoMaximaRotacao and LimiteAbertura are capped at whole values 0–255.
        /// </summary>
        private byte _tempoMaximaRotacao;
        private ForcaAtuacao _forcaAtuacao;
        private ushort _rPMLimitadorRotacao;
        private byte _limiteAbertura;
        private decimal _kp;
        private decimal _ki;
        private decimal _kd;
        /// <summary>
        /// This field stays null until assigned, because nothing in this class creates a map.
        /// </summary>
        private IMapa<OperableTPS, TPS, RPM> _mapaTPS;

        public BorboletaModoFuncionamento ModoFuncionamento
        {
            get { return _modoFuncionamento; }
            set
            {
                // BorboletaModoFuncionamento has only Passo (value 0), so a new instance already
                // holds Passo, and setting Passo again returns here.
                if (_modoFuncionamento == value)
                    return;

                _modoFuncionamento = value;
                RaisePropertyChanged(() => ModoFuncionamento);
            }
        }

        public byte TempoMaximaRotacao
        {
            get { return _tempoMaximaRotacao; }
            set
            {
                if (_tempoMaximaRotacao == value)
                    return;

                _tempoMaximaRotacao = value;
                RaisePropertyChanged(() => TempoMaximaRotacao);
            }
        }

        public ForcaAtuacao ForcaAtuacao
        {
            get { return _forcaAtuacao; }
            set
            {
                if (_forcaAtuacao == value)
                    return;

                _forcaAtuacao = value;
                RaisePropertyChanged(() => ForcaAtuacao);
            }
        }

        public ushort RPMLimitadorRotacao
        {
            get { return _rPMLimitadorRotacao; }
            set
            {
                if (_rPMLimitadorRotacao == value)
                    return;

                _rPMLimitadorRotacao = value;
                RaisePropertyChanged(() => RPMLimitadorRotacao);
            }
        }

        public byte LimiteAbertura
        {
            get { return _limiteAbertura; }
            set
            {
                if (_limiteAbertura == value)
                    return;

                _limiteAbertura = value;
                RaisePropertyChanged(() => LimiteAbertura);
            }
        }

        public decimal Kp
        {
            get { return _kp; }
            set
            {
                // The gains compare by decimal value, so 0.10 replacing 0.1 is treated as
                // unchanged.
                if (_kp == value)
                    return;

                _kp = value;
                RaisePropertyChanged(() => Kp);
            }
        }

        public decimal Ki
        {
            get { return _ki; }
            set
            {
                if (_ki == value)
                    return;

                _ki = value;
                RaisePropertyChanged(() => Ki);
            }
        }

        public decimal Kd
        {
            get { return _kd; }
            set
            {
                if (_kd == value)
                    return;

                _kd = value;
                RaisePropertyChanged(() => Kd);
            }
        }

        public IMapa<OperableTPS, TPS, RPM> MapaTPS
        {
            get { return _mapaTPS; }
            set
            {
                // The field is interface-typed, so == compares references. A different map object
                // with identical contents still raises a notification, while editing cells of the
                // current map raises nothing from this class.
                if (_mapaTPS == value)
                    return;

                _mapaTPS = value;
                RaisePropertyChanged(() => MapaTPS);
            }
        }
    }
}
