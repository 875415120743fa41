/*
 * Marker attributes placed on enum fields; IsSinalPressao reads its attribute back by reflection
 * on an option's member name.
 */
using System;
using System.Reflection;

namespace InjecaoCompleta.Model
{
    [AttributeUsage(AttributeTargets.Field)]
    public class SinalPressaoAttribute : Attribute
    {
        /// <summary>O usuário escolhe o tipo (faixa) do sensor; o MAP externo tem faixa fixa.</summary>
        public bool ConfiguraTipoSensor { get; set; } = true;

        public static bool IsSinalPressao(FuncaoEntradaOption option)
        {
            // ToString gives the member name. A value with no named member yields no field, so the
            // ?. operator returns null and the result is false.
            return typeof(FuncaoEntradaOption).GetField(option.ToString())?.GetCustomAttribute<SinalPressaoAttribute>() != null;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SinalDigitalAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SinalFreqAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class NotDefaultCanAttribute : Attribute
    {
    }
}
