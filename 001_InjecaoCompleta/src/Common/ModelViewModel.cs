/*
 * Base for view models that wrap a model object, plus a version-aware filter over enum values.
 * GetEnumValues reads the shared static module version once, then keeps only the members each
 * field's attributes allow for that version.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Almeto.Mvvm;
using Semver;

namespace InjecaoCompleta.Common
{
    public class ModelViewModel : PropertyNotificationObject
    {
        public static SemVersion VersaoModulo { get; set; }

        protected IEnumerable<TEnum> GetEnumValues<TEnum>()
            where TEnum : struct, Enum
        {
            var versao = VersaoModulo;
            return Enum.GetValues(typeof(TEnum)).Cast<TEnum>()
                .Where(n => IsOffered(typeof(TEnum).GetField(n.ToString()), versao))
                .ToList();
        }

        private static bool IsOffered(FieldInfo field, SemVersion versao)
        {
            var notImplemented = field.GetCustomAttribute<EnumNotImplementedAttribute>();
            // A not-implemented mark with no version always hides the value. With a version, it
            // hides the value once the module reaches it; mark 2.0.0 hides at 2.1.0 but shows at
            // 1.9.0.
            if (notImplemented != null
                && (string.IsNullOrEmpty(notImplemented.Version) || (versao != null && versao >= (SemVersion)notImplemented.Version)))
            {
                return false;
            }

            var minVersion = field.GetCustomAttribute<EnumValueMinVersionAttribute>();
            // With no module version set, minimum-version marks are ignored and the value is
            // shown.
            return minVersion == null || string.IsNullOrEmpty(minVersion.Version) || versao == null
                || versao >= (SemVersion)minVersion.Version;
        }
    }

    public class ModelViewModel<TModel> : ModelViewModel
    {
        public ModelViewModel(TModel modelObject)
        {
            ModelObject = modelObject;
        }

        public TModel ModelObject { get; private set; }
    }
}
