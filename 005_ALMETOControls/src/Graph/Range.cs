namespace Almeto.Wpf.Graph
{
    // A span of a graph axis.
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
