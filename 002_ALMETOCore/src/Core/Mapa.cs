/*
 * Rows are kept in the order their first cell was set, and cells within a row in the order they
 * were set. Enumeration and both ForEach overloads walk them in that order. Lookups are linear
 * scans where the first match wins, and each cell raises PropertyChanged when its Data changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace ALMETO.Core
{
    /// <summary>
    /// IMapa kept as a list of rows, each a list of cells. The indexer's setter finds the row and the column by the very
    /// axis object (an axis may repeat a value, e.g. a blank one) and appends a missing row or cell, so a map is built by
    /// setting its cells; the getter also finds them by axis value (TLinha/TCarga equality) when given other objects.
    /// </summary>
    [Serializable]
    public class Mapa<TData, TCarga, TLinha> : IMapa<TData, TCarga, TLinha>
    {
        /// <summary>
        /// Rows in insertion order; nothing here removes or reorders them.
        /// </summary>
        private readonly List<MapaLinhaItem> _linhas = new List<MapaLinhaItem>();

        public TData this[TLinha linha, TCarga carga]
        {
            get
            {
                // Identity comes first, so an axis with repeated values still reaches the exact
                // row requested. The value fallback uses IEquatable<T> when the axis type
                // implements it, as RPM and MAP do, and returns the first equal row.
                var mapaLinha = FindLinha(linha, Mesmo) ?? FindLinha(linha, EqualityComparer<TLinha>.Default.Equals);
                // When no row matched, both null-conditional lookups yield null, which leads to
                // the exception below.
                var item = mapaLinha?.Find(carga, Mesmo) ?? mapaLinha?.Find(carga, EqualityComparer<TCarga>.Default.Equals);
                if (item == null)
                {
                    throw new KeyNotFoundException(string.Format("O mapa não tem a célula [{0}, {1}]", linha, carga));
                }
                return item.Data;
            }
            set
            {
                // This matches by identity only. Setting with an equal but distinct axis object
                // appends a new row instead of updating the existing one, while a value-type
                // TLinha reaches the same row for equal values.
                var mapaLinha = FindLinha(linha, Mesmo);
                if (mapaLinha == null)
                {
                    mapaLinha = new MapaLinhaItem(linha);
                    _linhas.Add(mapaLinha);
                }
                var item = mapaLinha.Find(carga, Mesmo);
                if (item == null)
                {
                    // The new cell keeps these exact linha and carga objects, so later identity
                    // lookups must use the same instances.
                    mapaLinha.Add(new MapaItem(linha, carga, value));
                }
                else
                {
                    item.Data = value;
                }
            }
        }

        public IEnumerable<IMapaLinhaItem<TData, TCarga, TLinha>> AsGenericEnumerable()
        {
            return _linhas;
        }

        public void ForEach(Action<IMapaLinhaItem<TData, TCarga, TLinha>> action)
        {
            foreach (var mapaLinha in _linhas)
            {
                action(mapaLinha);
            }
        }

        public void ForEach(Action<TLinha> action)
        {
            foreach (var mapaLinha in _linhas)
            {
                action(mapaLinha.Linha);
            }
        }

        public IEnumerator<IMapaLinhaItem<TData, TCarga, TLinha>> GetEnumerator()
        {
            return AsGenericEnumerable().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private MapaLinhaItem FindLinha(TLinha linha, Func<TLinha, TLinha, bool> igual)
        {
            return _linhas.FirstOrDefault(n => igual(n.Linha, linha));
        }

        /// <summary>
        /// Value types have no identity and compare by value. Reference types, strings included,
        /// match only when they are the same instance, so equal text held in two string objects
        /// takes the value fallback.
        /// </summary>
        private static bool Mesmo<T>(T a, T b)
        {
            return typeof(T).IsValueType ? EqualityComparer<T>.Default.Equals(a, b) : ReferenceEquals(a, b);
        }

        [Serializable]
        private class MapaLinhaItem : IMapaLinhaItem<TData, TCarga, TLinha>
        {
            private readonly List<MapaItem> _itens = new List<MapaItem>();

            public MapaLinhaItem(TLinha linha)
            {
                Linha = linha;
            }

            public TLinha Linha { get; private set; }

            public IEnumerable<IMapaItem<TData, TCarga, TLinha>> AsGenericEnumerable()
            {
                return _itens;
            }

            public void ForEach(Action<TData> action)
            {
                foreach (var item in _itens)
                {
                    action(item.Data);
                }
            }

            public IEnumerator<IMapaItem<TData, TCarga, TLinha>> GetEnumerator()
            {
                return AsGenericEnumerable().GetEnumerator();
            }

            IEnumerator IEnumerable.GetEnumerator()
            {
                return GetEnumerator();
            }

            public MapaItem Find(TCarga carga, Func<TCarga, TCarga, bool> igual)
            {
                return _itens.FirstOrDefault(n => igual(n.Carga, carga));
            }

            public void Add(MapaItem item)
            {
                _itens.Add(item);
            }
        }

        [Serializable]
        private class MapaItem : ModelBase, IMapaItem<TData, TCarga, TLinha>
        {
            private TData _data;

            public MapaItem(TLinha linha, TCarga carga, TData data)
            {
                Linha = linha;
                Carga = carga;
                _data = data;
            }

            public TLinha Linha { get; private set; }

            public TCarga Carga { get; private set; }

            public TData Data
            {
                get { return _data; }
                set
                {
                    // object.Equals handles nulls and uses TData's own Equals. A model type
                    // without an override counts as unchanged only when the same instance is
                    // assigned again.
                    if (Equals(_data, value))
                    {
                        return;
                    }
                    _data = value;
                    RaisePropertyChanged(() => Data);
                }
            }
        }
    }
}
