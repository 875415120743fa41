/*
 * An immutable pair of decimal bounds; nothing checks that Min is no greater than Max.
 */
namespace Almeto.Wpf.Graph
{
    public class Range
    {
        public Range(decimal min, decimal max)
        {
            Min = min;
            Max = max;
        }

        public decimal Min { get; private set; }

        public decimal Max { get; private set; }
    }
}
