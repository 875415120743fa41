// Stand-in for Prism 4 (Microsoft.Practices.Prism), which no package registry serves:
// the helper that reads the property name out of an expression such as `() => Nome`,
// shared by NotificationObject and ErrorsContainer<T>.

using System;
using System.Linq.Expressions;

namespace Microsoft.Practices.Prism.ViewModel
{
    internal static class PropertySupport
    {
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            return ((MemberExpression)propertyExpression.Body).Member.Name;
        }
    }
}
