// Stand-in for Prism 4 (Microsoft.Practices.Prism), which no package registry serves:
// InteractionRequest<T>, through which AjusteContentViewModel asks the view to show a dialog
// for a view model (e.g. NewMapWizardInteractionRequest.Raise(wizard)). The view handles Raised;
// the caller reads the view model's result after Raise returns.

using System;

namespace Microsoft.Practices.Prism.Interactivity.InteractionRequest
{
    public class InteractionRequest<T>
    {
        public event EventHandler<InteractionRequestedEventArgs<T>> Raised;

        public void Raise(T context)
        {
            Raised?.Invoke(this, new InteractionRequestedEventArgs<T>(context));
        }
    }

    public class InteractionRequestedEventArgs<T> : EventArgs
    {
        public InteractionRequestedEventArgs(T context)
        {
            Context = context;
        }

        public T Context { get; private set; }
    }
}
