/*
 * Gathers booster settings: two enum selections, a data-logger flag, byte, short and decimal
 * values, and a list of EstagioBoosterEbc stages. The scalar properties share one setter pattern:
 * an equal value returns early, and otherwise the field is replaced and RaisePropertyChanged is
 * called with a lambda naming the property. The stage list is created once in the constructor and
 * kept for the object's lifetime, so callers change stages by editing that collection rather than
 * replacing it.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EBC
{
    [Serializable]
    public class ConfiguracaoBooster : ModelBase
    {
        private TipoConfiguracaoBooster _configuracao;
        private TipoBuscaPressao _buscaPressao;
        private bool _iniciarDataLogger;
        /// <summary>
        /// TpsMinimo and TempoDesarme are bytes, 0 to 255. An int such as 300 needs a cast to be
        /// assigned, and an unchecked cast wraps it to 44.
        /// </summary>
        private byte _tpsMinimo;
        private byte _tempoDesarme;
        /// <summary>
        /// PressaoInicial here is a short, unlike the decimal PressaoInicial of each
        /// EstagioBoosterEbc stage, so it holds whole numbers from -32768 to 32767.
        /// </summary>
        private short _pressaoInicial;
        private decimal _pressaoTwoStep;
        private decimal _aumentaPressao;

        /// <summary>
        /// Creates the stage list up front, so Estagios is empty but not null on a newly
        /// constructed instance.
        /// </summary>
        public ConfiguracaoBooster()
        {
            Estagios = new ObservableCollection<EstagioBoosterEbc>();
        }

        public TipoConfiguracaoBooster Configuracao
        {
            get { return _configuracao; }
            set
            {
                if (_configuracao == value)
                    return;

                _configuracao = value;
                RaisePropertyChanged(() => Configuracao);
            }
        }

        public TipoBuscaPressao BuscaPressao
        {
            get { return _buscaPressao; }
            set
            {
                if (_buscaPressao == value)
                    return;

                _buscaPressao = value;
                RaisePropertyChanged(() => BuscaPressao);
            }
        }

        public bool IniciarDataLogger
        {
            get { return _iniciarDataLogger; }
            set
            {
                if (_iniciarDataLogger == value)
                    return;

                _iniciarDataLogger = value;
                RaisePropertyChanged(() => IniciarDataLogger);
            }
        }

        public byte TpsMinimo
        {
            get { return _tpsMinimo; }
            set
            {
                if (_tpsMinimo == value)
                    return;

                _tpsMinimo = value;
                RaisePropertyChanged(() => TpsMinimo);
            }
        }

        public byte TempoDesarme
        {
            get { return _tempoDesarme; }
            set
            {
                if (_tempoDesarme == value)
                    return;

                _tempoDesarme = value;
                RaisePropertyChanged(() => TempoDesarme);
            }
        }

        public short PressaoInicial
        {
            get { return _pressaoInicial; }
            set
            {
                if (_pressaoInicial == value)
                    return;

                _pressaoInicial = value;
                RaisePropertyChanged(() => PressaoInicial);
            }
        }

        public decimal PressaoTwoStep
        {
            get { return _pressaoTwoStep; }
            set
            {
                if (_pressaoTwoStep == value)
                    return;

                _pressaoTwoStep = value;
                RaisePropertyChanged(() => PressaoTwoStep);
            }
        }

        public decimal AumentaPressao
        {
            get { return _aumentaPressao; }
            set
            {
                if (_aumentaPressao == value)
                    return;

                _aumentaPressao = value;
                RaisePropertyChanged(() => AumentaPressao);
            }
        }

        /// <summary>
        /// The private setter means only this class can swap the collection, and it calls no
        /// RaisePropertyChanged for it. Adding or removing stages raises the ObservableCollection's
        /// CollectionChanged event rather than a property change on this object.
        /// </summary>
        public ObservableCollection<EstagioBoosterEbc> Estagios { get; private set; }
    }
}
