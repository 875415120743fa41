using System.Collections.Generic;
using System.Collections.Specialized;

namespace ALMETO.Collections
{
    /// <summary>A collection a view binds to and reads only: its items, their count and its change notifications.</summary>
    public interface IReadOnlyBindableCollection<T> : IReadOnlyCollection<T>, INotifyCollectionChanged
    {
    }
}
