/*
 * Commands that run a delegate, with an optional delegate that decides whether they may run; with
 * none, they always may. The overrides of CommandBase's CanExecuteParameter and ExecuteParameter
 * get the parameter untyped: the plain command ignores it, and the generic one casts it to T.
 */
using System;

namespace Almeto.Mvvm
{
    public class DelegateCommand : CommandBase
    {
        private readonly Action _execute;
        private readonly Func<bool> _canExecute;

        public DelegateCommand(Action execute, Func<bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute()
        {
            return _canExecute == null || _canExecute();
        }

        public void Execute()
        {
            _execute();
        }

        public bool CanExecute(object parameter)
        {
            return CanExecute();
        }

        public void Execute(object parameter)
        {
            Execute();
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

    public class DelegateCommand<T> : CommandBase
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public DelegateCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public bool CanExecute(T parameter)
        {
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(T parameter)
        {
            _execute(parameter);
        }

        protected override bool CanExecuteParameter(object parameter)
        {
            // Null is refused for a value type T, whose cast would throw: with T = int, null gives
            // false without calling the delegate, while for a reference T, null reaches the
            // delegate.
            return (parameter != null || default(T) == null) && CanExecute((T)parameter);
        }

        protected override void ExecuteParameter(object parameter)
        {
            // Null with a value-type T throws on this cast, as does a parameter of any other type.
            Execute((T)parameter);
        }
    }
}
