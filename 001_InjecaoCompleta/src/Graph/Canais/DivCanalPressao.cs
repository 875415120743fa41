using InjecaoCompleta.Settings;
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.Graph.Canais
{
    class DivCanalPressao : DivCanal
    {
        private readonly int _decimalPlaces;
        public DivCanalPressao(double div, int decimalPlaces) : base(div)
        {
            _decimalPlaces = decimalPlaces;
        }

        public int DecimalPlaces => _decimalPlaces;

        protected override double ConvertValor(short rawValue)
        {
            decimal valor = (decimal)base.ConvertValor(rawValue);
            decimal convertIfNecessary = InjecaoCompletaSettings.Default.GetPressure(valor, _decimalPlaces);

            return (double)convertIfNecessary;
        }
    }


    class SumDivCanalPressao : SumDivCanal
    {
        private readonly int _decimalPlaces;
        public SumDivCanalPressao(double sum, double div, int decimalPlaces) : base(sum,div)
        {
            _decimalPlaces = decimalPlaces;
        }

        public int DecimalPlaces => _decimalPlaces;

        protected override double ConvertValor(ushort rawValue)
        {
            decimal valor = (decimal)base.ConvertValor(rawValue);
            decimal convertIfNecessary = InjecaoCompletaSettings.Default.GetPressure(valor, _decimalPlaces);
            return (double)convertIfNecessary;
        }
    }
}
