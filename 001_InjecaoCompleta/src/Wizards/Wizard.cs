/*
 * Drives a page-by-page dialog. It shows one WizardPage at a time, keeps the pages left through
 * Next on a stack for Back, and shares values between pages through the Context dictionary. Next
 * and Finish first detach the current page and copy its tagged properties into Context. Back and
 * Cancel only detach. Command availability follows the current page's CanNext and IsFinal, and
 * closing sets Result before raising Closed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using ALMETO.Infrastructure.InteractionRequests;
using Almeto.Mvvm;
using UIInteractionService.Interfaces;

namespace InjecaoCompleta.Wizards
{
    public class Wizard : ConfirmationPopupWindowNotication
    {
        /// <summary>
        /// Pages left through Next, most recent on top; Back pops them, so returning reuses the
        /// same instance with its field values intact.
        /// </summary>
        private readonly Stack<WizardPage> _history = new Stack<WizardPage>();
        private WizardPage _currentPage;

        public Wizard(IUIInteractionService uiService, WizardPage firstPage = null)
        {
            UIService = uiService;
            NextCommand = new DelegateCommand(Next, CanNext);
            BackCommand = new DelegateCommand(Back, CanBack);
            FinishCommand = new DelegateCommand(Finish, CanFinish);
            CancelCommand = new DelegateCommand(Cancel);
            // SFIWizard passes no page here and calls Start itself, after its constructor has
            // filled Context.
            if (firstPage != null)
            {
                Start(firstPage);
            }
        }

        public event EventHandler Closed;

        public IUIInteractionService UIService { get; }

        public IDictionary<string, object> Context { get; } = new Dictionary<string, object>();

        public WizardPage CurrentPage
        {
            get { return _currentPage; }
            private set { SetAndRaiseIfNecessary(ref _currentPage, value); }
        }

        public DelegateCommand NextCommand { get; }

        public DelegateCommand BackCommand { get; }

        public DelegateCommand FinishCommand { get; }

        public DelegateCommand CancelCommand { get; }

        protected void Start(WizardPage firstPage)
        {
            _history.Clear();
            Show(firstPage);
        }

        private bool CanNext()
        {
            // Next is blocked on a final page, so Finish is the only way forward there.
            return CurrentPage != null && CurrentPage.CanNext && !CurrentPage.IsFinal;
        }

        private void Next()
        {
            var page = CurrentPage;
            Leave(page);
            // GetNextPage runs after Leave, so it already sees this page's values in Context; a
            // null result ends the wizard with OnConfirm, as Finish does.
            var next = page.GetNextPage();
            if (next == null)
            {
                Close(ResultOptions.OnConfirm);
                return;
            }
            _history.Push(page);
            Show(next);
        }

        private bool CanBack()
        {
            return CurrentPage != null && _history.Count > 0;
        }

        private void Back()
        {
            // Context is not updated here, so it still holds the values copied when the page being
            // left was last passed through Next, if it ever was.
            CurrentPage.OnDetached();
            Show(_history.Pop());
        }

        private bool CanFinish()
        {
            return CurrentPage != null && CurrentPage.IsFinal;
        }

        private void Finish()
        {
            Leave(CurrentPage);
            Close(ResultOptions.OnConfirm);
        }

        private void Cancel()
        {
            // Null-tolerant because CurrentPage is null once the wizard has closed.
            CurrentPage?.OnDetached();
            Close(ResultOptions.OnCancel);
        }

        private void Show(WizardPage page)
        {
            if (CurrentPage != null)
            {
                // Unhooks the outgoing page, so its later flag changes no longer refresh the
                // commands.
                CurrentPage.PropertyChanged -= OnCurrentPagePropertyChanged;
            }
            // Wizard is set before OnAttached, because BluetoothWizardPage reads Wizard.Context
            // there.
            page.Wizard = this;
            CurrentPage = page;
            page.PropertyChanged += OnCurrentPagePropertyChanged;
            page.OnAttached();
            RefreshCommands();
        }

        private void Leave(WizardPage page)
        {
            page.OnDetached();
            // The runtime type is scanned, so tagged public properties declared on a base class,
            // such as BluetoothWizardPage.Device, are copied too.
            var properties = page.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            foreach (var property in properties)
            {
                var field = property.GetCustomAttribute<WizardContextFieldAttribute>();
                if (field != null)
                {
                    // A later page tagged with the same key overwrites the value stored earlier.
                    Context[field.ContextKey] = property.GetValue(page);
                }
            }
        }

        private void Close(ResultOptions result)
        {
            if (CurrentPage != null)
            {
                CurrentPage.PropertyChanged -= OnCurrentPagePropertyChanged;
            }
            // With CurrentPage null, every CanExecute returns false before Closed is raised.
            CurrentPage = null;
            RefreshCommands();
            Result = result;
            Closed?.Invoke(this, EventArgs.Empty);
        }

        private void OnCurrentPagePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only these two flags affect command availability; other property changes on the page
            // are ignored.
            if (e.PropertyName == nameof(WizardPage.CanNext) || e.PropertyName == nameof(WizardPage.IsFinal))
            {
                RefreshCommands();
            }
        }

        private void RefreshCommands()
        {
            NextCommand.CallRaiseCanExecuteChanged();
            BackCommand.CallRaiseCanExecuteChanged();
            FinishCommand.CallRaiseCanExecuteChanged();
        }
    }
}
