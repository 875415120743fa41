/*
 * Checks two helpers: the deep observer of items in an observable collection, and how the generic
 * delegate command handles a null parameter.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Almeto.Mvvm;
using ALMETO.Infrastructure.Models;
using Xunit;

namespace InjecaoCompleta.Tests
{
    public class MvvmTests
    {
        [Fact]
        public void AnItemMovedInTheCollectionCallsTheHandlerOncePerChange()
        {
            var tempo = new OperableTempoInjecao(1m);
            var tempos = new ObservableCollection<OperableTempoInjecao> { tempo, new OperableTempoInjecao(2m) };
            var chamadas = 0;
            new CollectionItemDeepObserver<ObservableCollection<OperableTempoInjecao>, OperableTempoInjecao>(tempos)
                .AddListener(n => n.Tempo, n => chamadas++);

            // Moving an item must not subscribe it a second time: one later change to Tempo counts
            // exactly once.
            tempos.Move(0, 1);
            tempo.Tempo = 3m;

            Assert.Equal(1, chamadas);
        }

        [Fact]
        public void ACommandOfAValueTypeAsksWithNoParameterCannotExecute()
        {
            ICommand command = new DelegateCommand<int>(n => { }, n => true);

            // null cannot become an int, so CanExecute is false even though the predicate always
            // returns true.
            Assert.False(command.CanExecute(null));
        }
    }
}
