using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Almeto.Wpf.Graph
{
    public interface ICanal : IEnumerable<ISensorData>, INotifyPropertyChanged, INotifyCollectionChanged
    {
        // The value at the instant: the one of the last sample at or before it.
        object this[double instante] { get; }

        object Max { get; }

        object Min { get; }

        string Nome { get; set; }

        double? FixedStep { get; set; }

        SensorTarget Target { get; set; }

        double MinInst { get; }

        double MaxInst { get; }
    }

    public interface IGenericCanal<T> : ICanal, IEnumerable<IGenericSensorData<T>>
    {
        new T this[double instante] { get; }

        new T Max { get; }

        new T Min { get; }
    }
}
