// Stand-in for Prism 4 (Microsoft.Practices.Prism), which no package registry serves:
// ErrorsContainer<T>, the per-property error store behind an INotifyDataErrorInfo model
// (ModelBase.ErrorsContainer: SetErrors(() => Nome, errors), ClearErrors(() => Nome)).

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Microsoft.Practices.Prism.ViewModel
{
    [Serializable]
    public class ErrorsContainer<T>
    {
        private readonly Action<string> _raiseErrorsChanged;
        private readonly Dictionary<string, List<T>> _errors = new Dictionary<string, List<T>>();

        public ErrorsContainer(Action<string> raiseErrorsChanged)
        {
            _raiseErrorsChanged = raiseErrorsChanged;
        }

        public bool HasErrors
        {
            get { return _errors.Count != 0; }
        }

        public IEnumerable<T> GetErrors(string propertyName)
        {
            List<T> errors;
            return _errors.TryGetValue(propertyName ?? string.Empty, out errors) ? errors : new List<T>();
        }

        public void ClearErrors(string propertyName)
        {
            SetErrors(propertyName, null);
        }

        public void ClearErrors<TProperty>(Expression<Func<TProperty>> propertyExpression)
        {
            ClearErrors(PropertySupport.ExtractPropertyName(propertyExpression));
        }

        public void SetErrors<TProperty>(Expression<Func<TProperty>> propertyExpression, IEnumerable<T> propertyErrors)
        {
            SetErrors(PropertySupport.ExtractPropertyName(propertyExpression), propertyErrors);
        }

        /// <summary>Keeps the property's errors (none when empty or null) and reports the property, unless it had none and gets none.</summary>
        public void SetErrors(string propertyName, IEnumerable<T> propertyErrors)
        {
            var key = propertyName ?? string.Empty;
            var newErrors = propertyErrors == null ? new List<T>() : propertyErrors.ToList();
            if (newErrors.Count == 0)
            {
                if (!_errors.Remove(key))
                {
                    return;
                }
            }
            else
            {
                _errors[key] = newErrors;
            }
            _raiseErrorsChanged(key);
        }
    }
}
