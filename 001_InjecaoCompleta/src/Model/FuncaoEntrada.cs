/*
 * Model of one input wire and the collection of all of them. Each FuncaoEntrada holds the chosen
 * function, limited to its own Options list unless forced, plus calibration with its bounds,
 * pressure limits, an eight-character name, two voltage and pressure conversion pairs, a filter
 * and button trigger settings, each setter raising a change notification only when the value
 * changes. The collection answers whether any wire with a given function counts as connected,
 * combining Choice, ShouldConfigConectado and Conectado.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class FuncaoEntrada : ModelBase
    {
        /// <summary>
        /// Fixed name width that GetCoercedNome pads or cuts the name to.
        /// </summary>
        public const int TamanhoNome = 8;

        private FuncaoEntradaOption _choice;
        private short _calibracao;
        /// <summary>
        /// Calibration bounds default to 0 and 255, the byte range, though held as short so the
        /// setters can widen them or make them negative.
        /// </summary>
        private short _minCalibracao = byte.MinValue;
        private short _maxCalibracao = byte.MaxValue;
        private byte _pressaoMaxima;
        private PressaoOption _pressaoMaximaOption;
        private bool _conectado;
        private bool _shouldConfigConectado;
        /// <summary>
        /// Starts empty rather than null, though the setter accepts null.
        /// </summary>
        private string _nome = string.Empty;
        private bool _compartilhado;
        private decimal _convPressaoTensao1;
        private decimal _convPressaoTensao2;
        private decimal _convPressaoPressao1;
        private decimal _convPressaoPressao2;
        private ushort _filtro;
        private BordaBotao _disparoBotao;
        private decimal _limiarBotao;

        public FuncaoEntrada(FuncaoEntradaOption choice, short calibracao, FuncaoEntradaOption[] options)
        {
            // Options must be filled before Choice is assigned, because the Choice setter checks
            // membership; a choice missing from options is ignored here and Choice keeps the
            // enum's default value.
            Options = new ObservableCollection<FuncaoEntradaOption>(options);
            Choice = choice;
            Calibracao = calibracao;
        }

        public ObservableCollection<FuncaoEntradaOption> Options { get; private set; }

        /// <summary>
        /// Not read by this class; whoever builds the list sets it.
        /// </summary>
        public int Index { get; set; }

        public FuncaoEntradaOption Choice
        {
            get { return _choice; }
            set
            {
                // A value outside Options is dropped with no error and no notification;
                // ForceChoiceSet bypasses this check.
                if (Options.Contains(value))
                {
                    ForceChoiceSet(value);
                }
            }
        }

        /// <summary>Escolhe a função mesmo que não esteja entre as Options (cópia de um mapa feito para outro módulo).</summary>
        public void ForceChoiceSet(FuncaoEntradaOption choice)
        {
            // Still skips the notification when the value is unchanged, as every setter here does.
            if (_choice == choice)
                return;
            _choice = choice;
            RaisePropertyChanged(() => Choice);
        }

        public short Calibracao
        {
            get { return _calibracao; }
            set
            {
                if (_calibracao == value)
                    return;
                _calibracao = value;
                RaisePropertyChanged(() => Calibracao);
            }
        }

        /// <summary>
        /// Nothing here keeps MinCalibracao below MaxCalibracao, or Calibracao between them,
        /// whether set by the constructor or later.
        /// </summary>
        public short MinCalibracao
        {
            get { return _minCalibracao; }
            set
            {
                if (_minCalibracao == value)
                    return;
                _minCalibracao = value;
                RaisePropertyChanged(() => MinCalibracao);
            }
        }

        public short MaxCalibracao
        {
            get { return _maxCalibracao; }
            set
            {
                if (_maxCalibracao == value)
                    return;
                _maxCalibracao = value;
                RaisePropertyChanged(() => MaxCalibracao);
            }
        }

        /// <summary>
        /// Independent of PressaoMaximaOption: setting one changes nothing in the other.
        /// </summary>
        public byte PressaoMaxima
        {
            get { return _pressaoMaxima; }
            set
            {
                if (_pressaoMaxima == value)
                    return;
                _pressaoMaxima = value;
                RaisePropertyChanged(() => PressaoMaxima);
            }
        }

        public PressaoOption PressaoMaximaOption
        {
            get { return _pressaoMaximaOption; }
            set
            {
                if (_pressaoMaximaOption == value)
                    return;
                _pressaoMaximaOption = value;
                RaisePropertyChanged(() => PressaoMaximaOption);
            }
        }

        /// <summary>O sensor está ligado (firmwares que ainda pedem isso para as temperaturas, ver ShouldConfigConectado).</summary>
        public bool Conectado
        {
            get { return _conectado; }
            set
            {
                if (_conectado == value)
                    return;
                _conectado = value;
                RaisePropertyChanged(() => Conectado);
            }
        }

        /// <summary>
        /// When false, IsConectado counts a wire with the matching function as connected whatever
        /// Conectado holds.
        /// </summary>
        public bool ShouldConfigConectado
        {
            get { return _shouldConfigConectado; }
            set
            {
                if (_shouldConfigConectado == value)
                    return;
                _shouldConfigConectado = value;
                RaisePropertyChanged(() => ShouldConfigConectado);
            }
        }

        public string Nome
        {
            get { return _nome; }
            set
            {
                if (_nome == value)
                    return;
                _nome = value;
                RaisePropertyChanged(() => Nome);
            }
        }

        public string GetCoercedNome()
        {
            // Pads with spaces or cuts to exactly TamanhoNome characters, null counting as empty:
            // "ABC" becomes "ABC" followed by five spaces, and "ABCDEFGHIJ" becomes "ABCDEFGH".
            return (Nome ?? string.Empty).PadRight(TamanhoNome).Substring(0, TamanhoNome);
        }

        public bool Compartilhado
        {
            get { return _compartilhado; }
            set
            {
                if (_compartilhado == value)
                    return;
                _compartilhado = value;
                RaisePropertyChanged(() => Compartilhado);
            }
        }

        /// <summary>
        /// The four conversion values are plain stored decimals; nothing in this class checks them
        /// or uses them together.
        /// </summary>
        public decimal ConvPressaoTensao1
        {
            get { return _convPressaoTensao1; }
            set
            {
                if (_convPressaoTensao1 == value)
                    return;
                _convPressaoTensao1 = value;
                RaisePropertyChanged(() => ConvPressaoTensao1);
            }
        }

        public decimal ConvPressaoTensao2
        {
            get { return _convPressaoTensao2; }
            set
            {
                if (_convPressaoTensao2 == value)
                    return;
                _convPressaoTensao2 = value;
                RaisePropertyChanged(() => ConvPressaoTensao2);
            }
        }

        public decimal ConvPressaoPressao1
        {
            get { return _convPressaoPressao1; }
            set
            {
                if (_convPressaoPressao1 == value)
                    return;
                _convPressaoPressao1 = value;
                RaisePropertyChanged(() => ConvPressaoPressao1);
            }
        }

        public decimal ConvPressaoPressao2
        {
            get { return _convPressaoPressao2; }
            set
            {
                if (_convPressaoPressao2 == value)
                    return;
                _convPressaoPressao2 = value;
                RaisePropertyChanged(() => ConvPressaoPressao2);
            }
        }

        /// <summary>
        /// Ushort, so any value from 0 to 65535 is stored without a check.
        /// </summary>
        public ushort Filtro
        {
            get { return _filtro; }
            set
            {
                if (_filtro == value)
                    return;
                _filtro = value;
                RaisePropertyChanged(() => Filtro);
            }
        }

        public BordaBotao DisparoBotao
        {
            get { return _disparoBotao; }
            set
            {
                if (_disparoBotao == value)
                    return;
                _disparoBotao = value;
                RaisePropertyChanged(() => DisparoBotao);
            }
        }

        public decimal LimiarBotao
        {
            get { return _limiarBotao; }
            set
            {
                if (_limiarBotao == value)
                    return;
                _limiarBotao = value;
                RaisePropertyChanged(() => LimiarBotao);
            }
        }
    }

    [Serializable]
    public class FuncaoEntradaCollection : ObservableCollection<FuncaoEntrada>
    {
        public bool IsConectado(FuncaoEntradaOption option)
        {
            // True when at least one wire has this Choice and either doesn't need the connected
            // flag or has it set; false for an empty collection or when no wire has this function.
            return this.Any(n => n.Choice == option && (!n.ShouldConfigConectado || n.Conectado));
        }
    }
}
