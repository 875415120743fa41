/*
 * Decides which values of an option enum are available for a given module and firmware version, by
 * reading condition attributes placed on the enum's fields. The base class holds an optional
 * minimum module and an optional minimum version, and Exists passes when each limit that was given
 * is met, so an attribute that sets neither never restricts. GetOptions walks the enum's public
 * static fields and keeps each one whose conditions of the requested attribute type all pass. The
 * input-function condition also needs its named entry to be non-null in the settings from
 * SettingsProxy, and fails when those settings are null.
 */
using System;
using System.Linq;
using System.Reflection;
using ALMETO.Core;
using Semver;

namespace InjecaoCompleta.Model
{
    /// <summary>
    /// Condição para uma opção de enum existir num mapa: o módulo mínimo (a ordem de AlmetoDevice vai do módulo
    /// mais simples ao mais completo) e a versão mínima do firmware. O que não é dado não restringe.
    /// </summary>
    public abstract class ExistenceConditionAttribute : Attribute
    {
        /// <summary>
        /// Nullable so that an unset module is told apart from the enum's first value; the Modulo
        /// getter returns that default when unset, so only Exists can see whether a limit was
        /// given.
        /// </summary>
        private AlmetoDevice? _modulo;

        public AlmetoDevice Modulo
        {
            get { return _modulo.GetValueOrDefault(); }
            set { _modulo = value; }
        }

        public string VersaoMin { get; set; }

        public virtual bool Exists(AlmetoDevice modulo, SemVersion versao)
        {
            return (_modulo == null || modulo >= _modulo.Value) && (VersaoMin == null || versao >= VersaoMin);
        }

        protected static TEnum[] GetOptions<TEnum, TAttribute>(AlmetoDevice modulo, SemVersion versao)
            where TAttribute : ExistenceConditionAttribute
        {
            // A field with no attribute of TAttribute passes, because All over an empty sequence
            // is true.
            return typeof(TEnum).GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(n => n.GetCustomAttributes<TAttribute>().All(m => m.Exists(modulo, versao)))
                .Select(n => (TEnum)n.GetValue(null))
                .ToArray();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class FuncaoEntradaOptionExistenceConditionAttribute : ExistenceConditionAttribute
    {
        public string VendorFunctionEnabled { get; set; }

        public override bool Exists(AlmetoDevice modulo, SemVersion versao)
        {
            var settings = SettingsProxy.Proxy.Settings;
            return base.Exists(modulo, versao)
                && (VendorFunctionEnabled == null || (settings != null && settings[VendorFunctionEnabled] != null));
        }

        public static FuncaoEntradaOption[] GetOptions(AlmetoDevice modulo, SemVersion versao)
        {
            return GetOptions<FuncaoEntradaOption, FuncaoEntradaOptionExistenceConditionAttribute>(modulo, versao);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class FuncaoSaidaOptionExistenceConditionAttribute : ExistenceConditionAttribute
    {
        public static FuncaoSaidaOption[] GetOptions(AlmetoDevice modulo, SemVersion versao)
        {
            return GetOptions<FuncaoSaidaOption, FuncaoSaidaOptionExistenceConditionAttribute>(modulo, versao);
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class TipoIgnicaoExistenceConditionAttribute : ExistenceConditionAttribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ModoFuncionamentoMotorPassoExistenceConditionAttribute : ExistenceConditionAttribute
    {
    }
}
