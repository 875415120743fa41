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

        public ConvertionTable Tabela
        {
            get { return _tabela; }
            private set { SetAndRaiseIfNecessary(ref _tabela, value); }
        }

        public ICommand CalibrarCommand
        {
            get { return _calibrarCommand; }
            set { SetAndRaiseIfNecessary(ref _calibrarCommand, value); }
        }

        public void RefreshTable()
        {
            var indice = System.Array.IndexOf(FuncoesTemperatura, ModelObject.Choice);
            Tabela = indice >= 0 && _tabelas != null && indice < _tabelas.Length ? _tabelas[indice] : null;
        }
    }
}
