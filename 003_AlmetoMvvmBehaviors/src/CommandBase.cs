/*
 * A base class for commands. The ICommand members are implemented explicitly and forward to
 * protected abstract methods. CallRaiseCanExecuteChanged raises CanExecuteChanged for any
 * subscribers, and does nothing if there are none.
 */
using System;
using System.Windows.Input;

namespace Almeto.Mvvm
{
    public abstract class CommandBase : ICommand
    {
        public event EventHandler CanExecuteChanged;

        public void CallRaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        protected abstract bool CanExecuteParameter(object parameter);

        protected abstract void ExecuteParameter(object parameter);

        bool ICommand.CanExecute(object parameter)
        {
            return CanExecuteParameter(parameter);
        }

        void ICommand.Execute(object parameter)
        {
            ExecuteParameter(parameter);
        }
    }
}
