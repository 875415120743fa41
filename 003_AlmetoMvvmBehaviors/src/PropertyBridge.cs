/*
 * Keeps a target member equal to a source expression. Whenever any notifying object along a path
 * in the source reports a change, the source is re-evaluated and written into the member. The
 * constructor compiles the target's owner and the source into delegates. PathFinder then creates
 * one PropertyPathListener per member chain rooted at a captured object, and each listener calls
 * Update.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;

namespace Almeto.Mvvm
{
    public class PropertyBridge
    {
        /// <summary>
        /// Holds the listeners for as long as the bridge lives; the listeners are never read again.
        /// </summary>
        private readonly List<PropertyPathListener> _listeners = new List<PropertyPathListener>();
        private readonly Func<object> _targetOwner;
        private readonly MemberInfo _targetMember;
        private readonly Func<object> _source;

        internal PropertyBridge(LambdaExpression target, LambdaExpression source, bool updateNow)
        {
            // The target lambda must be a plain member access such as () => vm.Name; any other
            // body throws InvalidCastException here.
            var targetMember = (MemberExpression)target.Body;
            _targetMember = targetMember.Member;
            // The owner path is compiled rather than evaluated once, so each update writes to
            // whatever object that path yields at that moment.
            _targetOwner = Expression.Lambda<Func<object>>(Expression.Convert(targetMember.Expression, typeof(object))).Compile();
            _source = Expression.Lambda<Func<object>>(Expression.Convert(source.Body, typeof(object))).Compile();

            new PathFinder(this).Visit(source.Body);
            if (updateNow)
            {
                Update();
            }
        }

        private void Update()
        {
            var owner = _targetOwner();
            // When the owner path gives null, the update is skipped and nothing is written.
            if (owner == null)
            {
                return;
            }

            var value = _source();
            if (_targetMember is PropertyInfo property)
            {
                property.SetValue(owner, value);
            }
            else
            {
                ((FieldInfo)_targetMember).SetValue(owner, value);
            }
        }

        private class PathFinder : ExpressionVisitor
        {
            private readonly PropertyBridge _bridge;

            public PathFinder(PropertyBridge bridge)
            {
                _bridge = bridge;
            }

            protected override Expression VisitMember(MemberExpression node)
            {
                var members = PropertyPathListener.GetChain(node, out var root);
                // Captured variables show up as fields of a constant closure, so () => vm.A.B
                // gives the chain [vm, A, B]. Returning the node instead of visiting further keeps
                // the shorter paths inside it from getting extra listeners.
                if (root is ConstantExpression constant && constant.Value != null)
                {
                    _bridge._listeners.Add(new PropertyPathListener(constant.Value, members, _bridge.Update));
                    return node;
                }

                return base.VisitMember(node);
            }
        }
    }
}
