/*
 * Parameterized counterparts of the delegate commands. The ICommand parameter is cast to
 * TParameter and passed both to the canExecute predicate and to the async body. The three-type
 * version also gives the body's result to onFinish.
 */
using System;
using System.Threading.Tasks;

namespace Almeto.Mvvm
{
    public class AsyncDelegateWithParameterCommand<TParameter, TProgress> : AsyncCommandBase<TProgress>
    {
        private readonly Func<TParameter, IProgress<TProgress>, Task> _execute;
        private readonly Func<TParameter, bool> _canExecute;
        private readonly Action _onFinish;

        public AsyncDelegateWithParameterCommand(Func<TParameter, IProgress<TProgress>, Task> execute,
            Func<TParameter, bool> canExecute, Action<TProgress> onProgress, Action onFinish, Action<Exception> onError)
            : base(onProgress, onError)
        {
            _execute = execute;
            _canExecute = canExecute;
            _onFinish = onFinish;
        }

        public bool CanExecute(TParameter parameter)
        {
            // Because of short-circuiting, the predicate is never called while a run is in
            // progress.
            return !IsExecuting && (_canExecute == null || _canExecute(parameter));
        }

        public void Execute(TParameter parameter)
        {
            // The lambda captures parameter, so the body gets the value given to this call.
            Run(progress => _execute(parameter, progress), _onFinish);
        }

        protected override bool CanExecuteParameter(object parameter)
        {
            // A parameter of another type throws InvalidCastException. Null unboxed to a
            // non-nullable value type throws NullReferenceException.
            return CanExecute((TParameter)parameter);
        }

        protected override void ExecuteParameter(object parameter)
        {
            Execute((TParameter)parameter);
        }
    }

    public class AsyncDelegateWithParameterCommand<TParameter, TProgress, TResult> : AsyncCommandBase<TProgress>
    {
        private readonly Func<TParameter, IProgress<TProgress>, Task<TResult>> _execute;
        private readonly Func<TParameter, bool> _canExecute;
        private readonly Action<TResult> _onFinish;

        public AsyncDelegateWithParameterCommand(Func<TParameter, IProgress<TProgress>, Task<TResult>> execute,
            Func<TParameter, bool> canExecute, Action<TProgress> onProgress, Action<TResult> onFinish, Action<Exception> onError)
            : base(onProgress, onError)
        {
            _execute = execute;
            _canExecute = canExecute;
            _onFinish = onFinish;
        }

        public bool CanExecute(TParameter parameter)
        {
            // A null predicate allows any parameter whenever the command is idle.
            return !IsExecuting && (_canExecute == null || _canExecute(parameter));
        }

        public void Execute(TParameter parameter)
        {
            // result is shared by the body lambda, which stores the awaited value, and the finish
            // lambda, which reads it once the body completes without error.
            var result = default(TResult);
            Run(async progress => result = await _execute(parameter, progress), () => _onFinish?.Invoke(result));
        }

        protected override bool CanExecuteParameter(object parameter)
        {
            return CanExecute((TParameter)parameter);
        }

        protected override void ExecuteParameter(object parameter)
        {
            Execute((TParameter)parameter);
        }
    }
}
