/*
 * Follows a chain of members from a root object and runs a callback whenever any link in it
 * changes. At each level it subscribes to the object that owns the next member, if that object
 * notifies. When an owner reports that its member changed, every deeper level is resubscribed
 * against the new objects and then the callback runs. GetChain splits an expression into a root
 * and such a chain.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Reflection;

namespace Almeto.Mvvm
{
    internal class PropertyPathListener
    {
        private readonly object _root;
        private readonly MemberInfo[] _members;
        /// <summary>
        /// _listened[i] is the owner of _members[i]; it is null where that owner is null or does
        /// not notify.
        /// </summary>
        private readonly INotifyPropertyChanged[] _listened;
        private readonly Action _changed;

        public PropertyPathListener(object root, IList<MemberInfo> members, Action changed)
        {
            _root = root;
            _members = new MemberInfo[members.Count];
            // The chain is copied so that later edits to the caller's list do not affect this
            // listener.
            members.CopyTo(_members, 0);
            _listened = new INotifyPropertyChanged[_members.Length];
            _changed = changed;
            Listen(0);
        }

        public static List<MemberInfo> GetChain(Expression expression, out Expression root)
        {
            var members = new List<MemberInfo>();
            while (true)
            {
                // Casts are skipped, so (object)vm.Count still yields Count. For () => vm.A.B,
                // members are inserted at the front, which gives [vm, A, B], and the closure
                // constant becomes the root. A static member has a null Expression and ends the
                // walk.
                if (expression.NodeType == ExpressionType.Convert || expression.NodeType == ExpressionType.ConvertChecked)
                {
                    expression = ((UnaryExpression)expression).Operand;
                }
                else if (expression is MemberExpression member && member.Expression != null)
                {
                    members.Insert(0, member.Member);
                    expression = member.Expression;
                }
                else
                {
                    root = expression;
                    return members;
                }
            }
        }

        /// <summary>
        /// A null link anywhere on the path gives null instead of throwing.
        /// </summary>
        public object GetValue()
        {
            var value = _root;
            foreach (var member in _members)
            {
                if (value == null)
                {
                    return null;
                }

                value = GetMemberValue(member, value);
            }

            return value;
        }

        private void Listen(int level)
        {
            var owner = _root;
            // Walks down to the owner at the given level; once a link is null, every deeper owner
            // is null too.
            for (var i = 0; i < level; i++)
            {
                owner = owner == null ? null : GetMemberValue(_members[i], owner);
            }

            for (var i = level; i < _members.Length; i++)
            {
                // Each level drops its old subscription first, so an object that was replaced
                // stops calling back.
                StopListening(i);
                _listened[i] = owner as INotifyPropertyChanged;
                if (_listened[i] != null)
                {
                    _listened[i].PropertyChanged += OnPropertyChanged;
                }

                owner = owner == null ? null : GetMemberValue(_members[i], owner);
            }
        }

        private void StopListening(int level)
        {
            if (_listened[level] != null)
            {
                _listened[level].PropertyChanged -= OnPropertyChanged;
                _listened[level] = null;
            }
        }

        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            for (var i = 0; i < _listened.Length; i++)
            {
                // The sender must be exactly the owner at that level, and the name must be empty
                // or that level's member. With the chain [vm, Settings, Unit], vm raising Settings
                // matches level 1, and Listen(2) rebinds to the new Settings object. Settings
                // raising Unit matches level 2, and Listen(3) rewires nothing.
                if (ReferenceEquals(_listened[i], sender)
                    && (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == _members[i].Name))
                {
                    Listen(i + 1);
                    _changed();
                    // Stopping at the first match means one event triggers one callback, even when
                    // the same object owns members at several levels.
                    return;
                }
            }
        }

        private static object GetMemberValue(MemberInfo member, object owner)
        {
            return member is PropertyInfo property ? property.GetValue(owner) : ((FieldInfo)member).GetValue(owner);
        }
    }
}
