/*
 * Common base of the typed channels. It holds the name, target and fixed step with change
 * notification, and maps the typed members onto the untyped ICanal members, so a channel can also
 * be read as plain objects. Derived classes supply the samples, bounds and enumeration, and report
 * inserts through RaiseCollectionChanged.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Almeto.Mvvm;

namespace Almeto.Wpf.Graph
{
    public abstract class GenericCanalBase<T> : PropertyNotificationObject, IGenericCanal<T>
    {
        private string _nome;
        private SensorTarget _target;
        private double? _fixedStep;

        public string Nome
        {
            get { return _nome; }
            set { SetAndRaiseIfNecessary(ref _nome, value); }
        }

        public SensorTarget Target
        {
            get { return _target; }
            set { SetAndRaiseIfNecessary(ref _target, value); }
        }

        public double? FixedStep
        {
            get { return _fixedStep; }
            set { SetAndRaiseIfNecessary(ref _fixedStep, value); }
        }

        public abstract T this[double instante] { get; }

        public abstract T Max { get; }

        public abstract T Min { get; }

        public abstract double MinInst { get; }

        public abstract double MaxInst { get; }

        /// <summary>
        /// The explicit ICanal members box the typed value; a double channel's Max, for example,
        /// comes back as a boxed double.
        /// </summary>
        object ICanal.this[double instante] => this[instante];

        object ICanal.Max => Max;

        object ICanal.Min => Min;

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public abstract IEnumerator<IGenericSensorData<T>> GetEnumerator();

        /// <summary>
        /// Both non-generic enumerators reuse the typed one; IEnumerator is covariant, and
        /// IGenericSensorData&lt;T&gt; extends ISensorData, so no copy is needed.
        /// </summary>
        IEnumerator<ISensorData> IEnumerable<ISensorData>.GetEnumerator()
        {
            return GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        /// <summary>
        /// Derived classes must raise CollectionChanged through this method, because an event can
        /// only be invoked inside the class that declares it.
        /// </summary>
        protected void RaiseCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(this, args);
        }
    }
}
