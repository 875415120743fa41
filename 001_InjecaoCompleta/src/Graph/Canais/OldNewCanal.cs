/*
 * Wraps exactly one of two converting channels, chosen once in the constructor from the module
 * version. That channel holds the old raw sample type or the new one, and both convert to
 * TConvert. Every read, whether the indexer, Max, Min or enumeration, goes through _ptr and then
 * CoerceValor, which subclasses override to post-process values. Add and raw-value calls for the
 * raw type not chosen do nothing or return default. Change events from the inner channel are
 * re-raised with this wrapper as sender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using Almeto.Wpf.Graph;
using Semver;

namespace InjecaoCompleta.Graph.Canais
{
    public class OldNewCanal<TRawOld, TRawNew,TConvert> : IGenericCanal<TConvert>
    {
        private ConvertGenericCanal<TRawOld, TConvert> _canalOld;
        private ConvertGenericCanal<TRawNew, TConvert> _canalNew;
        /// <summary>
        /// Always refers to the same object as whichever of _canalOld or _canalNew is set. The
        /// other field stays null for the wrapper's lifetime.
        /// </summary>
        private GenericCanalBase<TConvert> _ptr;

        public OldNewCanal(SemVersion versaoModulo,Func<ConvertGenericCanal<TRawOld, TConvert>> canalOldFactory, Func<ConvertGenericCanal<TRawNew, TConvert>> canalNewFactory)
        {
            // SemVer ordering puts a prerelease below its release. Version 4.0.0 or 3.9.1 picks
            // the new and old channel respectively, and 4.0.0-alpha itself still picks the old
            // one.
            if (versaoModulo > "4.0.0-alpha")
            {
                _canalNew = canalNewFactory();
                _ptr = _canalNew;
            }
            else
            {
                _canalOld = canalOldFactory();
                _ptr = _canalOld;
            }

            ((INotifyPropertyChanged) _ptr).PropertyChanged += (s, e) => RaisePropertyChanged(e);
            ((INotifyCollectionChanged) _ptr).CollectionChanged += (s, e) => RaiseCollectionChanged(e);
        }

        public TConvert this[double instante] => GetValor(instante);
        object ICanal.this[double instante] => GetValor(instante);

        /// <summary>
        /// Max and Min pass through CoerceValor, so they stay on the same scale as the values the
        /// indexer returns.
        /// </summary>
        public TConvert Max => CoerceValor(_ptr.Max);
        public TConvert Min => CoerceValor(_ptr.Min);

        public string Nome { get { return _ptr.Nome; } set { _ptr.Nome = value; } }
        /// <summary>
        /// Reads the typed fields rather than _ptr. Because only one is non-null, this gives the
        /// same channel.
        /// </summary>
        public double? FixedStep
        {
            get
            {
                if (_canalNew != null) return _canalNew.FixedStep;
                if(_canalOld!=null) return _canalOld.FixedStep;

                return null;
            }
            set
            {
                if (_canalNew != null) _canalNew.FixedStep = value;
                if (_canalOld != null) _canalOld.FixedStep = value;
            }
        }
        public SensorTarget Target { get { return _ptr.Target; } set { _ptr.Target = value; } }

        public double MinInst => _ptr.MinInst;

        public double MaxInst => _ptr.MaxInst;

        object ICanal.Max => Max;

        object ICanal.Min => Min;

        #region Event

        public event PropertyChangedEventHandler PropertyChanged;
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        #endregion

        public IEnumerator<ISensorData> GetEnumerator()
        {
            return ((IEnumerable<IGenericSensorData<TConvert>>)this).GetEnumerator();
        }

        IEnumerator<IGenericSensorData<TConvert>> IEnumerable<IGenericSensorData<TConvert>>.GetEnumerator()
        {
            // Yields new data points that keep the inner instants but recompute each value through
            // GetValor. The enumerated values therefore carry the CoerceValor adjustment.
            foreach (var sensorData in _ptr)
                yield return new GenericSensorData<TConvert>(sensorData.Instante, GetValor(sensorData.Instante));
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #region Métodos
        /// <summary>
        /// Samples of the old raw type are silently dropped when the module version selected the
        /// new channel. The overload below behaves the same way the other way round.
        /// </summary>
        public void Add(double instante, TRawOld valor)
        {
            if(_canalOld==null) return;
            _canalOld.Add(instante, valor);
        }

        public void Add(double instante, TRawNew valor)
        {
            if (_canalNew == null) return;
            _canalNew.Add(instante, valor);
        }

        /// <summary>
        /// Returns default(TRawOld), for example 0 for ushort, when the old channel was not chosen.
        /// </summary>
        public TRawOld GetRawValueOld(double instante)
        {
            if(_canalOld==null) return default(TRawOld);
            return _canalOld.GetRawValue(instante);
        }

        public TRawNew GetRawValueNew(double instante)
        {
            if(_canalNew==null) return default(TRawNew);
            return _canalNew.GetRawValue(instante);
        }

        /// <summary>
        /// Looks up the inner channel's converted value at the given instant, then applies
        /// CoerceValor.
        /// </summary>
        protected virtual TConvert GetValor(double instante)
        {
            return CoerceValor(_ptr[instante]);
        }

        /// <summary>
        /// Identity by default. Subclasses override it to rescale every value, including Max and
        /// Min.
        /// </summary>
        protected virtual TConvert CoerceValor(TConvert valor)
        {
            return valor;
        }
        #endregion

        private void RaisePropertyChanged(PropertyChangedEventArgs args)
        {
            PropertyChanged?.Invoke(this, args);
        }

        private void RaiseCollectionChanged(NotifyCollectionChangedEventArgs args)
        {
            CollectionChanged?.Invoke(this, args);
        }
    }
}
