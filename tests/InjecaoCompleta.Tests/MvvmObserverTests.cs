using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Almeto.Mvvm;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class MvvmObserverTests
    {
        public class Item : INotifyPropertyChanged
        {
            private string _nome;
            private Item _filho;

            public event PropertyChangedEventHandler PropertyChanged;

            public string Nome
            {
                get { return _nome; }
                set { _nome = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Nome))); }
            }

            public Item Filho
            {
                get { return _filho; }
                set { _filho = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Filho))); }
            }
        }

        [Fact]
        public void PropertyObserverCallsOnlyTheHandlersOfTheChangedPropertyUntilCleared()
        {
            var item = new Item();
            var calls = new List<string>();
            var observer = new PropertyObserver<Item>(item)
                .RegisterHandler(n => n.Nome, n => calls.Add("Nome"))
                .RegisterHandler(n => n.Filho, n => calls.Add("Filho"));

            item.Nome = "a";
            observer.ClearHandlers();
            item.Nome = "b";

            Assert.Equal(new[] { "Nome" }, calls);
        }

        [Fact]
        public void CollectionItemObserverFollowsAddedAndRemovedItems()
        {
            var primeiro = new Item();
            var segundo = new Item();
            var items = new ObservableCollection<Item> { primeiro };
            var changed = new List<Item>();
            new CollectionItemObserver<ObservableCollection<Item>, Item>(items,
                n => new PropertyObserver<Item>(n).RegisterHandler(m => m.Nome, changed.Add));

            items.Add(segundo);
            items.Remove(primeiro);
            primeiro.Nome = "a";
            segundo.Nome = "b";

            Assert.Equal(new[] { segundo }, changed);
        }

        [Fact]
        public void CollectionItemObserverObservesTheItemsPresentWhenTheFactoryIsSetLater()
        {
            var item = new Item();
            var items = new ObservableCollection<Item> { item };
            var changed = new List<Item>();
            var observer = new CollectionItemObserver<ObservableCollection<Item>, Item>(items);

            observer.ObserverFactory = n => new PropertyObserver<Item>(n).RegisterHandler(m => m.Nome, changed.Add);
            item.Nome = "a";

            Assert.Equal(new[] { item }, changed);
        }

        [Fact]
        public void DeepPropertyObserverFollowsAReplacedLinkOfThePath()
        {
            var raiz = new Item { Filho = new Item { Nome = "a" } };
            var antigo = raiz.Filho;
            var calls = new List<string>();
            new DeepPropertyObserver(raiz).AddListener<Item, string>(n => n.Filho.Nome, (s, c, p) => calls.Add(p + ">" + c), false);

            raiz.Filho = new Item { Nome = "b" };
            antigo.Nome = "x";
            raiz.Filho.Nome = "c";
            raiz.Filho = null;

            Assert.Equal(new[] { "a>b", "b>c", "c>" }, calls);
        }

        public class Tela : Item
        {
            public VisibleItem<string> Painel { get; } = new VisibleItem<string>();

            public PropertyBridge Ligar()
            {
                return PropertyBridgeFactory.CreatePropertyBridge<Tela, bool>(this, () => Painel.IsVisible, () => Filho.Nome == "on", true);
            }
        }

        [Fact]
        public void PropertyBridgeWritesTheSourceToTheTargetWhenAnyLinkChanges()
        {
            var tela = new Tela { Filho = new Item { Nome = "on" } };
            tela.Ligar();
            Assert.True(tela.Painel.IsVisible);

            tela.Filho.Nome = "off";
            Assert.False(tela.Painel.IsVisible);

            tela.Filho = new Item { Nome = "on" };
            Assert.True(tela.Painel.IsVisible);
        }
    }
}
