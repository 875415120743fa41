using System;
using System.Linq.Expressions;

namespace Almeto.Mvvm
{
    public static class PropertyBridgeFactory
    {
        /// <summary>Bridges source to target (both read in the owner, as in () => this.A.B).</summary>
        /// <param name="updateNow">Writes the source to the target at once.</param>
        public static PropertyBridge CreatePropertyBridge<TOwner, TValue>(TOwner owner,
            Expression<Func<TValue>> target, Expression<Func<TValue>> source, bool updateNow)
        {
            return new PropertyBridge(target, source, updateNow);
        }
    }
}
