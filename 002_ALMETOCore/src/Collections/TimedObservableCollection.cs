using System;
using System.Collections.ObjectModel;
using System.Threading;
using System.Threading.Tasks;

namespace Almeto.Collections
{
    public class TimedItem<T>
    {
        public TimedItem(T item, TimeSpan duracao)
        {
            Item = item;
            Duracao = duracao;
        }

        public T Item { get; private set; }

        public TimeSpan Duracao { get; private set; }
    }

    /// <summary>
    /// Observable collection whose items leave it by themselves when their time is up (e.g. recent actions shown for a
    /// while). Removals run on the synchronization context the collection was made on (the UI thread), when there is one.
    /// </summary>
    public class TimedObservableCollection<T> : ObservableCollection<TimedItem<T>>
    {
        private readonly TaskScheduler _scheduler;
        private readonly object _lock = new object();

        public TimedObservableCollection()
        {
            // This captures the context of the creating thread. Without one, removals run on the
            // thread pool.
            _scheduler = SynchronizationContext.Current != null ? TaskScheduler.FromCurrentSynchronizationContext() : TaskScheduler.Default;
        }

        public TimedItem<T> Add(T item, TimeSpan duracao)
        {
            var timedItem = new TimedItem<T>(item, duracao);
            Add(timedItem);
            return timedItem;
        }

        /// <summary>
        /// Every insert, including the base Add, starts a timer for that item.
        /// </summary>
        protected override void InsertItem(int index, TimedItem<T> item)
        {
            lock (_lock)
            {
                base.InsertItem(index, item);
            }
            // TimedItem keeps reference equality, so this removes exactly this instance. If the
            // item is already gone, nothing happens. A negative duration other than -1 ms makes
            // Task.Delay throw.
            Task.Delay(item.Duracao).ContinueWith(n => { lock (_lock) { Remove(item); } }, _scheduler);
        }
    }
}
