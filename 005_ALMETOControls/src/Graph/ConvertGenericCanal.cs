/*
 * Keeps a channel's samples sorted by instant in two parallel lists, plus the indices of the
 * largest and smallest converted values. Lookups use a binary search. Add inserts each sample in
 * order, moves the stored indices along with their samples, and then raises CollectionChanged and
 * PropertyChanged for each bound that moved.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Almeto.Wpf.Graph
{
    // A channel that keeps the raw samples as the module sent them and gives them converted (ConvertValor) on
    // reading, so a conversion that follows a user setting always shows the current unit.
    public abstract class ConvertGenericCanal<TRaw, TConv> : GenericCanalBase<TConv>
    {
        /// <summary>
        /// _instantes and _valores always have the same length and stay ascending by instant;
        /// samples with equal instants keep their insertion order.
        /// </summary>
        private readonly List<double> _instantes = new List<double>();
        private readonly List<TRaw> _valores = new List<TRaw>();
        /// <summary>
        /// -1 means there is no sample yet; otherwise the field is the index of the current
        /// extreme.
        /// </summary>
        private int _indiceMax = -1;
        private int _indiceMin = -1;

        public override TConv this[double instante]
        {
            get
            {
                int indice = IndiceDe(instante);
                // An empty channel gives default(TConv) instead of throwing.
                return indice < 0 ? default(TConv) : ConvertValor(_valores[indice]);
            }
        }

        public override TConv Max => _indiceMax < 0 ? default(TConv) : ConvertValor(_valores[_indiceMax]);

        public override TConv Min => _indiceMin < 0 ? default(TConv) : ConvertValor(_valores[_indiceMin]);

        public override double MinInst => _instantes.Count == 0 ? 0 : _instantes[0];

        public override double MaxInst => _instantes.Count == 0 ? 0 : _instantes[_instantes.Count - 1];

        public void Add(double instante, TRaw valor)
        {
            // A new sample goes after any samples with the same instant: with instants 0, 1, 1, 2,
            // a new 1 is inserted at index 3.
            int indice = PrimeiroDepois(instante);
            _instantes.Insert(indice, instante);
            _valores.Insert(indice, valor);

            // The insert shifts later samples up by one, so a stored index at or after the new
            // slot must move with its sample.
            if (_indiceMax >= indice) _indiceMax++;
            if (_indiceMin >= indice) _indiceMin++;

            var comparer = Comparer<TConv>.Default;
            TConv convertido = ConvertValor(valor);
            // Max and Min here re-convert the already shifted extremes. Only a strictly larger or
            // smaller value replaces them, so on a tie the older sample stays the extreme.
            bool maxMudou = _indiceMax < 0 || comparer.Compare(convertido, Max) > 0;
            bool minMudou = _indiceMin < 0 || comparer.Compare(convertido, Min) < 0;
            if (maxMudou) _indiceMax = indice;
            if (minMudou) _indiceMin = indice;

            // The event carries the converted value and the index where the sample was inserted.
            RaiseCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, new GenericSensorData<TConv>(instante, convertido), indice));
            if (maxMudou) RaisePropertyChanged(nameof(Max));
            if (minMudou) RaisePropertyChanged(nameof(Min));
            // The time bounds change only when the new sample lands first or last.
            if (indice == 0) RaisePropertyChanged(nameof(MinInst));
            if (indice == _instantes.Count - 1) RaisePropertyChanged(nameof(MaxInst));
        }

        public TRaw GetRawValue(double instante)
        {
            int indice = IndiceDe(instante);
            return indice < 0 ? default(TRaw) : _valores[indice];
        }

        public override IEnumerator<IGenericSensorData<TConv>> GetEnumerator()
        {
            // Each pass yields new GenericSensorData objects, converted at that moment.
            for (int i = 0; i < _instantes.Count; i++)
                yield return new GenericSensorData<TConv>(_instantes[i], ConvertValor(_valores[i]));
        }

        protected abstract TConv ConvertValor(TRaw rawValue);

        // The last sample at or before the instant; the first one for an instant before the log; -1 when empty.
        private int IndiceDe(double instante)
        {
            if (_instantes.Count == 0) return -1;
            // With instants 0, 2, 4, an instant of 3 gives PrimeiroDepois 2 and so index 1
            // (instant 2); an instant of -1 gives -1, which is raised to 0.
            int indice = PrimeiroDepois(instante) - 1;
            return indice < 0 ? 0 : indice;
        }

        /// <summary>
        /// Upper-bound binary search: it returns the first index whose instant is greater than the
        /// given one, or Count when none is. For instants 0, 2, 4 and instant 2, it returns 2.
        /// </summary>
        private int PrimeiroDepois(double instante)
        {
            int inicio = 0;
            int fim = _instantes.Count;
            while (inicio < fim)
            {
                int meio = (inicio + fim) / 2;
                if (_instantes[meio] <= instante)
                    inicio = meio + 1;
                else
                    fim = meio;
            }
            return inicio;
        }
    }
}
