/*
 * Two channels that scale their raw samples when read. DivCanal divides a signed 16-bit value;
 * SumDivCanal adds an offset to an unsigned value first. For example, SumDivCanal(100, 10) shows a
 * raw 400 as (400 + 100) / 10 = 50.
 */
namespace Almeto.Wpf.Graph
{
    public class DivCanal : ConvertGenericCanal<short, double>
    {
        private readonly double _div;

        public DivCanal(double div)
        {
            _div = div;
        }

        public double Div => _div;

        protected override double ConvertValor(short rawValue)
        {
            // The division is done in double, so a zero divisor gives infinity or NaN instead of
            // an exception.
            return rawValue / _div;
        }
    }

    public class SumDivCanal : ConvertGenericCanal<ushort, double>
    {
        private readonly double _sum;
        private readonly double _div;

        public SumDivCanal(double sum, double div)
        {
            _sum = sum;
            _div = div;
        }

        public double Sum => _sum;

        public double Div => _div;

        protected override double ConvertValor(ushort rawValue)
        {
            return (rawValue + _sum) / _div;
        }
    }
}
