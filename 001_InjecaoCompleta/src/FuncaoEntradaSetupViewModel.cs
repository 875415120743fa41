using System.Windows.Input;
using ALMETO.Core;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;

namespace InjecaoCompleta
{
    /// <summary>
    /// The setup of one input of the module (its function, calibration, name...) and, for a temperature sensor, the
    /// conversion table of that sensor (the map's TabelasSensoresTemperatura, in the order of the temperature
    /// functions: engine, air, oil, fuel, other).
    /// </summary>
    public class FuncaoEntradaSetupViewModel : ModelViewModel<FuncaoEntrada>
    {
        private static readonly FuncaoEntradaOption[] FuncoesTemperatura =
        {
            FuncaoEntradaOption.TempMotor,
            FuncaoEntradaOption.TempAr,
            FuncaoEntradaOption.TempOleo,
            FuncaoEntradaOption.TempComb,
            FuncaoEntradaOption.TempOutros
        };

        private readonly ConvertionTable[] _tabelas;
        private ConvertionTable _tabela;
        private ICommand _calibrarCommand;

        public FuncaoEntradaSetupViewModel(FuncaoEntrada modelObject, ConvertionTable[] tabelas) : base(modelObject)
        {
            _tabelas = tabelas;
            RefreshTable();
        }

        /// <summary>The conversion table of the sensor read by the input; null when its function has none.</summary>
        public ConvertionTable Tabela
        {
            get { return _tabela; }
            private set { SetAndRaiseIfNecessary(ref _tabela, value); }
        }

        /// <summary>Calibrates the input (the screen's CalibrarEntradaCommand for this input).</summary>
        public ICommand CalibrarCommand
        {
            get { return _calibrarCommand; }
            set { SetAndRaiseIfNecessary(ref _calibrarCommand, value); }
        }

        /// <summary>Takes the table that the input's function uses now.</summary>
        public void RefreshTable()
        {
            var indice = System.Array.IndexOf(FuncoesTemperatura, ModelObject.Choice);
            Tabela = indice >= 0 && _tabelas != null && indice < _tabelas.Length ? _tabelas[indice] : null;
        }
    }
}
