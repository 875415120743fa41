/*
 * Runs an async command body while exposing IsExecuting and raising CanExecuteChanged when a run
 * starts and ends. Failures go to an error callback, and success goes to a finish callback.
 */
using System;
using System.Threading.Tasks;

namespace Almeto.Mvvm
{
    public abstract class AsyncCommandBase<TProgress> : CommandBase
    {
        private readonly Action<TProgress> _onProgress;
        private readonly Action<Exception> _onError;

        protected AsyncCommandBase(Action<TProgress> onProgress, Action<Exception> onError)
        {
            _onProgress = onProgress;
            _onError = onError;
        }

        public bool IsExecuting { get; private set; }

        protected async void Run(Func<IProgress<TProgress>, Task> body, Action onFinish)
        {
            IsExecuting = true;
            CallRaiseCanExecuteChanged();
            Exception error = null;
            try
            {
                // Progress is created on the calling thread, so reports reach onProgress through
                // that thread's synchronization context. Without onProgress the body receives
                // null.
                await body(_onProgress == null ? null : new Progress<TProgress>(_onProgress));
            }
            catch (Exception e) when (_onError != null)
            {
                error = e;
            }
            finally
            {
                IsExecuting = false;
                CallRaiseCanExecuteChanged();
            }

            // The handler and onFinish run after IsExecuting is false again, so either one may
            // start the command again.
            if (error != null)
            {
                _onError(error);
            }
            else
            {
                onFinish?.Invoke();
            }
        }
    }
}
