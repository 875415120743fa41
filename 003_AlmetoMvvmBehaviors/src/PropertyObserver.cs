/*
 * Runs handlers when named properties of one notifying source change. Each handler is registered
 * with a lambda such as n => n.Value, which is reduced to a property name. The observer subscribes
 * to the source when the first handler is added and unsubscribes in ClearHandlers, so register and
 * clear in pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Almeto.Mvvm
{
    public class PropertyObserver<T> where T : INotifyPropertyChanged
    {
        private readonly T _source;
        private readonly List<KeyValuePair<string, Action<T>>> _handlers = new List<KeyValuePair<string, Action<T>>>();

        public PropertyObserver(T source)
        {
            _source = source;
        }

        public PropertyObserver<T> RegisterHandler(Expression<Func<T, object>> property, Action<T> handler)
        {
            // Subscribing only when the list is empty keeps the handler from being attached twice;
            // after ClearHandlers the next registration subscribes again.
            if (_handlers.Count == 0)
            {
                _source.PropertyChanged += OnSourcePropertyChanged;
            }

            _handlers.Add(new KeyValuePair<string, Action<T>>(GetPropertyName(property), handler));
            return this;
        }

        public void ClearHandlers()
        {
            // Unsubscribes only if a subscription was made, which matches the single subscribe in
            // RegisterHandler.
            if (_handlers.Count > 0)
            {
                _source.PropertyChanged -= OnSourcePropertyChanged;
            }

            _handlers.Clear();
        }

        private void OnSourcePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // An empty name says that every property changed.
            foreach (var pair in _handlers.ToArray())
            {
                if (string.IsNullOrEmpty(e.PropertyName) || pair.Key == e.PropertyName)
                {
                    pair.Value(_source);
                }
            }
        }

        private static string GetPropertyName(Expression<Func<T, object>> property)
        {
            Expression body = property.Body;
            // A value-type property comes boxed: n => (object)n.Value.
            if (body is UnaryExpression unary && body.NodeType == ExpressionType.Convert)
            {
                body = unary.Operand;
            }

            // A nested lambda such as n => n.A.B yields only B, and a body that is not a member
            // access throws InvalidCastException.
            return ((MemberExpression)body).Member.Name;
        }
    }
}
