/*
 * Derived setters pass a lambda naming the property. Range and enum checks store a single
 * ValidationError per property in a Prism ErrorsContainer, which reports through
 * RaiseErrorsChanged. Events and the container are left out of binary serialization, so a
 * deserialized model has no subscribers and no errors until it is validated again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using Microsoft.Practices.Prism.ViewModel;
using ValidationHelpers;

namespace ALMETO.Core
{
    /// <summary>
    /// Base of the map model: raises PropertyChanged and keeps per-property validation errors (INotifyDataErrorInfo).
    /// Setters assign the value first and then validate it, so an out-of-range value stays and is reported.
    /// </summary>
    [Serializable]
    public abstract class ModelBase : INotifyPropertyChanged, INotifyDataErrorInfo
    {
        /// <summary>
        /// This field is null after deserialization because it is not serialized; the getter below
        /// rebuilds it on first use.
        /// </summary>
        [NonSerialized]
        private ErrorsContainer<ValidationError> _errorsContainer;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        [field: NonSerialized]
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        protected ErrorsContainer<ValidationError> ErrorsContainer
        {
            get
            {
                if (_errorsContainer == null)
                {
                    _errorsContainer = new ErrorsContainer<ValidationError>(RaiseErrorsChanged);
                }
                return _errorsContainer;
            }
        }

        public bool HasErrors
        {
            get { return ErrorsContainer.HasErrors; }
        }

        public IEnumerable GetErrors(string propertyName)
        {
            return ErrorsContainer.GetErrors(propertyName);
        }

        /// <summary>
        /// It is virtual so that subclasses can add a Value notification. The lambda overload ends
        /// here, so an override sees every notification by name.
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        protected void RaisePropertyChanged<T>(Expression<Func<T>> propertyExpression)
        {
            RaisePropertyChanged(GetPropertyName(propertyExpression));
        }

        protected void RaiseErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Bounds are inclusive: with minimo 0 and maximo 100, 100 clears the error and 101 sets
        /// one error quoting 0, 100 and padrao. padrao is only shown in the message and is never
        /// assigned.
        /// </summary>
        protected void ValidateRange<T>(Expression<Func<T>> propertyExpression, T value, T minimo, T maximo, T padrao, ErrorLevel level = ErrorLevel.High)
            where T : IComparable<T>
        {
            if (value.CompareTo(minimo) < 0 || value.CompareTo(maximo) > 0)
            {
                var message = string.Format("O valor deve estar entre {0} e {1} (padrão {2})", minimo, maximo, padrao);
                ErrorsContainer.SetErrors(propertyExpression, new List<ValidationError> { new ValidationError(level, message) });
            }
            else
            {
                ErrorsContainer.ClearErrors(propertyExpression);
            }
        }

        protected void ValidateEnum<T>(Expression<Func<T>> propertyExpression, T value)
            where T : struct
        {
            // IsDefined rejects values with no named member, for example (T)99 for an enum whose
            // members are 0 to 3.
            if (!Enum.IsDefined(typeof(T), value))
            {
                var message = string.Format("Opção inválida: {0}", value);
                ErrorsContainer.SetErrors(propertyExpression, new List<ValidationError> { new ValidationError(ErrorLevel.High, message) });
            }
            else
            {
                ErrorsContainer.ClearErrors(propertyExpression);
            }
        }

        private static string GetPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            // Only a plain member access works here. A lambda whose body is a conversion or a
            // method call makes this cast throw InvalidCastException.
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }
    }
}
