/*
 * Reflection helpers for any object. Dotted property paths are resolved through the component
 * model by one private walker, which the setter, getter and existence check share. Methods are
 * called by name, and membership tests compare a value against a collection with default or
 * supplied equality. The params overloads of IsIn forward to the collection overloads.
 */
namespace ObjectExtensions
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    public static class ObjectExtensions
    {
        /// <summary>
        /// When the path does not resolve, nothing is set and no error is raised.
        /// </summary>
        public static void SetPropertyValue<T>(this object source, string propertyPath, T value)
        {
            object propertySource;
            PropertyDescriptor descriptor = GetPropertyDescriptor(source, propertyPath, out propertySource);
            if (descriptor != null)
            {
                descriptor.SetValue(propertySource, value);
            }
        }

        public static T GetPropertyValueOrDefault<T>(this object source, string propertyPath)
        {
            object propertySource;
            PropertyDescriptor descriptor = GetPropertyDescriptor(source, propertyPath, out propertySource);
            if (descriptor != null)
            {
                // A null value, or one of another type, is not T, so both give default(T); the
                // property is read twice.
                if (descriptor.GetValue(propertySource) is T)
                {
                    return (T)descriptor.GetValue(propertySource);
                }

                return default(T);
            }

            return default(T);
        }

        public static bool HasProperty(this object source, string propertyPath)
        {
            object propertySource;
            return GetPropertyDescriptor(source, propertyPath, out propertySource) != null;
        }

        /// <summary>
        /// Yields a one-element sequence even when source is null.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(this T source)
        {
            LinkedList<T> singleElementCollection = new LinkedList<T>();
            singleElementCollection.AddFirst(source);

            return singleElementCollection;
        }

        /// <summary>
        /// With loose arguments the compiler builds the array; when an array is passed, that same
        /// array is returned as the sequence.
        /// </summary>
        public static IEnumerable<T> ToIEnumerable<T>(params T[] items)
        {
            return items;
        }

        /// <summary>
        /// Walks the path split on dots: for "Address.City" it finds Address on source, reads its
        /// value, then looks up City on that value. propertySource ends as the owner of the last
        /// property; a name with no match gives null, which ends the loop and is returned.
        /// </summary>
        private static PropertyDescriptor GetPropertyDescriptor(object source, string propertyPath, out object propertySource)
        {
            string[] properties = propertyPath.Split('.');

            propertySource = source;
            PropertyDescriptor propertyDescriptor = TypeDescriptor.GetProperties(propertySource)[properties[0]];

            for (int i = 1; i < properties.Length && propertyDescriptor != null && propertySource != null; i++)
            {
                propertySource = propertyDescriptor.GetValue(propertySource);
                propertyDescriptor = TypeDescriptor.GetProperties(propertySource)[properties[i]];
            }

            return propertyDescriptor;
        }

        public static T InvokeMethod<T>(this object source, string methodName, params object[] args)
        {
            // Looks the method up by name alone, so several public overloads of that name make
            // GetMethod throw; a void method returns null, which yields default(T).
            object returnValue = source.GetType().GetMethod(methodName).Invoke(source, args);
            if (returnValue is T)
            {
                return (T)returnValue;
            }

            return default(T);
        }

        public static void InvokeMethod(this object source, string methodName, params object[] args)
        {
            source.GetType().GetMethod(methodName).Invoke(source, args);
        }

        /// <summary>
        /// argTypes picks one overload by its exact parameter types.
        /// </summary>
        public static T InvokeMethod<T>(this object source, string methodName, Type[] argTypes, object[] args)
        {
            object returnValue = source.GetType().GetMethod(methodName, argTypes).Invoke(source, args);
            if (returnValue is T)
            {
                return (T)returnValue;
            }

            return default(T);
        }

        public static void InvokeMethod(this object source, string methodName, Type[] argTypes, object[] args)
        {
            source.GetType().GetMethod(methodName, argTypes).Invoke(source, args);
        }

        public static bool IsIn(this object source, IEnumerable collection)
        {
            return collection.Cast<object>().Contains(source);
        }

        public static bool IsIn(this object source, params object[] elements)
        {
            // AsEnumerable turns the array into IEnumerable<object>, so the call binds to the
            // collection overload rather than back to this params one.
            return source.IsIn(elements.AsEnumerable());
        }
        
        public static bool IsIn(this object source, IEnumerable collection, System.Collections.IEqualityComparer comparer)
        {
            return collection.Cast<object>().Any(o => comparer.Equals(source, o));
        }

        public static bool IsIn(this object source, IEqualityComparer comparer, params object[] elements)
        {
            return source.IsIn(elements, comparer);
        }

        public static bool IsIn<T>(this T source, IEnumerable<T> collection, IEqualityComparer<T> comparer)
        {
            return collection.Any(element => comparer.Equals(element, source));
        }

        public static bool IsIn<T>(this T source, IEqualityComparer<T> comparer, params T[] elements)
        {
            return source.IsIn(elements, comparer);
        }
    }
}
