namespace Almeto.Wpf.Graph
{
    // One sample of a channel: the instant (seconds from the start of the log) and, in the generic form, its value.
    public interface ISensorData
    {
        double Instante { get; }
    }

    public interface IGenericSensorData<T> : ISensorData
    {
        T Valor { get; }
    }

    public class GenericSensorData<T> : IGenericSensorData<T>
    {
        public GenericSensorData(double instante, T valor)
        {
            Instante = instante;
            Valor = valor;
        }

        public double Instante { get; private set; }

        public T Valor { get; private set; }
    }
}
