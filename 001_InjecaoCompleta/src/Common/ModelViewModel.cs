using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Almeto.Mvvm;
using Semver;

namespace InjecaoCompleta.Common
{
    /// <summary>
    /// Base of the view models of the screens: holds what is common to all of them, the version of the module whose
    /// map is being edited and the enum values that this version offers.
    /// </summary>
    public class ModelViewModel : PropertyNotificationObject
    {
        /// <summary>Version of the module whose map is being edited; null while not known (every version's values are offered).</summary>
        public static SemVersion VersaoModulo { get; set; }

        /// <summary>
        /// The values of TEnum that the screens offer for VersaoModulo: a value marked
        /// EnumNotImplemented is left out (when it names a Version, only for modules of that version on); a value marked
        /// EnumValueMinVersion is left out for modules older than its Version.
        /// </summary>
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
            if (notImplemented != null
                && (string.IsNullOrEmpty(notImplemented.Version) || (versao != null && versao >= (SemVersion)notImplemented.Version)))
            {
                return false;
            }

            var minVersion = field.GetCustomAttribute<EnumValueMinVersionAttribute>();
            return minVersion == null || string.IsNullOrEmpty(minVersion.Version) || versao == null
                || versao >= (SemVersion)minVersion.Version;
        }
    }

    /// <summary>View model of a screen that edits one model object (ModelObject), which the view binds to.</summary>
    public class ModelViewModel<TModel> : ModelViewModel
    {
        public ModelViewModel(TModel modelObject)
        {
            ModelObject = modelObject;
        }

        public TModel ModelObject { get; private set; }
    }
}
