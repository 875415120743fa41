using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using CollectionExtensions;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class CollectionExtensionsTests
    {
        [Fact]
        public void RemoveAllAndAddManyChangeTheCollectionItemByItem()
        {
            var opcoes = new ObservableCollection<int> { 1, 2, 3 };
            var acoes = new System.Collections.Generic.List<NotifyCollectionChangedAction>();
            opcoes.CollectionChanged += (s, e) => acoes.Add(e.Action);

            opcoes.RemoveAll();
            opcoes.AddMany(new[] { 4, 5 });

            Assert.Equal(new[] { 4, 5 }, opcoes);
            Assert.Equal(3, acoes.Count(n => n == NotifyCollectionChangedAction.Remove));
            Assert.Equal(2, acoes.Count(n => n == NotifyCollectionChangedAction.Add));
            Assert.Equal(5, acoes.Count);
        }
    }
}
