/*
 * Turns the view model's Prism InteractionRequest properties into dialogs. On each DataContext
 * change it detaches the handlers it added to the previous view model. It then uses reflection to
 * find every public InteractionRequest<T> property on the new one and subscribes to it through the
 * generic Subscribe. When a request is raised, a Wizard context opens in a modal WizardWindow, and
 * any other context goes to DialogWindow.Show.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using InjecaoCompleta.Wizards;
using Microsoft.Practices.Prism.Interactivity.InteractionRequest;

namespace InjecaoCompleta
{
    public partial class AjusteContentView : UserControl
    {
        private readonly List<Action> _unsubscribe = new List<Action>();

        public AjusteContentView()
        {
            InitializeComponent();
            DataContextChanged += OnDataContextChanged;
        }

        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Detaching first stops an old view model's requests from still opening dialogs from
            // this view.
            foreach (var unsubscribe in _unsubscribe)
            {
                unsubscribe();
            }
            _unsubscribe.Clear();
            if (e.NewValue == null)
            {
                return;
            }
            // Subscribe is generic, so reflection closes it over each request's T at run time.
            var subscribe = typeof(AjusteContentView).GetMethod(nameof(Subscribe), BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (var property in e.NewValue.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                var type = property.PropertyType;
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(InteractionRequest<>))
                {
                    var request = property.GetValue(e.NewValue);
                    // Properties are read only when the context changes. A request that is null at
                    // that moment gets no handler.
                    if (request != null)
                    {
                        subscribe.MakeGenericMethod(type.GetGenericArguments()[0]).Invoke(this, new[] { request });
                    }
                }
            }
        }

        private void Subscribe<T>(InteractionRequest<T> request)
        {
            EventHandler<InteractionRequestedEventArgs<T>> handler = (s, args) => Show(args.Context);
            request.Raised += handler;
            // The same delegate instance is captured, so the later -= removes exactly this
            // handler.
            _unsubscribe.Add(() => request.Raised -= handler);
        }

        private void Show(object content)
        {
            var owner = Window.GetWindow(this);
            var wizard = content as Wizard;
            if (wizard == null)
            {
                DialogWindow.Show(owner, content);
                return;
            }
            var window = new WizardWindow(wizard);
            // An owner is set only when the hosting window exists and is visible; otherwise the
            // wizard opens without one.
            if (owner != null && owner.IsVisible)
            {
                window.Owner = owner;
            }
            window.ShowDialog();
        }
    }
}
