/*
 * Two ICommand implementations over parameterless async delegates. The first finishes with a plain
 * callback; the second passes the delegate's result to onFinish. Both report not executable during
 * a run and ignore ICommand's parameter.
 */
using System;
using System.Threading.Tasks;

namespace Almeto.Mvvm
{
    public class AsyncDelegateCommand<TProgress> : AsyncCommandBase<TProgress>
    {
        private readonly Func<IProgress<TProgress>, Task> _execute;
        private readonly Func<bool> _canExecute;
        private readonly Action _onFinish;

        public AsyncDelegateCommand(Func<IProgress<TProgress>, Task> execute, Func<bool> canExecute,
            Action<TProgress> onProgress, Action onFinish, Action<Exception> onError)
            : base(onProgress, onError)
        {
            _execute = execute;
            _canExecute = canExecute;
            _onFinish = onFinish;
        }

        public bool CanExecute()
        {
            // The idle check comes first. A null canExecute means the command is allowed whenever
            // it is idle.
            return !IsExecuting && (_canExecute == null || _canExecute());
        }

        public void Execute()
        {
            // This does not consult CanExecute, so a direct caller must check it first or runs may
            // overlap.
            Run(_execute, _onFinish);
        }

        protected override bool CanExecuteParameter(object parameter)
        {
            return CanExecute();
        }

        protected override void ExecuteParameter(object parameter)
        {
            Execute();
        }
    }

    public class AsyncDelegateCommand<TProgress, TResult> : AsyncCommandBase<TProgress>
    {
        private readonly Func<IProgress<TProgress>, Task<TResult>> _execute;
        private readonly Func<bool> _canExecute;
        private readonly Action<TResult> _onFinish;

        public AsyncDelegateCommand(Func<IProgress<TProgress>, Task<TResult>> execute, Func<bool> canExecute,
            Action<TProgress> onProgress, Action<TResult> onFinish, Action<Exception> onError)
            : base(onProgress, onError)
        {
            _execute = execute;
            _canExecute = canExecute;
            _onFinish = onFinish;
        }

        public bool CanExecute()
        {
            return !IsExecuting && (_canExecute == null || _canExecute());
        }

        public void Execute()
        {
            // Both lambdas capture result. The body stores the awaited value, and onFinish reads
            // it after completion. On an error onFinish is not called, so the default value is
            // never passed on.
            var result = default(TResult);
            Run(async progress => result = await _execute(progress), () => _onFinish?.Invoke(result));
        }

        protected override bool CanExecuteParameter(object parameter)
        {
            return CanExecute();
        }

        protected override void ExecuteParameter(object parameter)
        {
            Execute();
        }
    }
}
