using System.Collections.Generic;
using System.Collections.Specialized;

namespace Almeto.Mvvm
{
    /// <summary>
    /// The deep counterpart of CollectionItemObserver (property paths of each item). The first commit only
    /// declares a field of this type (AjusteContentViewModel.cs), so no member is written yet.
    /// </summary>
    public class CollectionItemDeepObserver<TCollection, TItem>
        where TCollection : IEnumerable<TItem>, INotifyCollectionChanged
    {
    }
}
