/*
 * Builds a PropertyBridge from typed lambdas, so that target and source share the value type
 * TValue.
 */
using System;
using System.Linq.Expressions;

namespace Almeto.Mvvm
{
    public static class PropertyBridgeFactory
    {
        public static PropertyBridge CreatePropertyBridge<TOwner, TValue>(TOwner owner,
            Expression<Func<TValue>> target, Expression<Func<TValue>> source, bool updateNow)
        {
            return new PropertyBridge(target, source, updateNow);
        }
    }
}
