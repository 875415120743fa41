/*
 * Graph channels for pressure readings. Each one takes the value its base class converts from a
 * raw sample and passes it, with a fixed number of decimal places, through the application's
 * GetPressure setting before plotting. DivCanalPressao reads signed raw samples and
 * SumDivCanalPressao reads unsigned ones.
 */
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
            // The base result is widened to decimal because GetPressure takes a decimal, and the
            // result is narrowed back to double for the graph.
            decimal valor = (decimal)base.ConvertValor(rawValue);
            return (double)InjecaoCompletaSettings.Default.GetPressure(valor, _decimalPlaces);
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
            // Same conversion as DivCanalPressao, applied to the sum-and-divisor base result of an
            // unsigned sample.
            decimal valor = (decimal)base.ConvertValor(rawValue);
            return (double)InjecaoCompletaSettings.Default.GetPressure(valor, _decimalPlaces);
        }
    }
}
