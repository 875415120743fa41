using System;
using System.Reflection;

namespace InjecaoCompleta.Model
{
    /// <summary>A função de entrada lê um sensor de pressão.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SinalPressaoAttribute : Attribute
    {
        /// <summary>O usuário escolhe o tipo (faixa) do sensor; o MAP externo tem faixa fixa.</summary>
        public bool ConfiguraTipoSensor { get; set; } = true;

        public static bool IsSinalPressao(FuncaoEntradaOption option)
        {
            return typeof(FuncaoEntradaOption).GetField(option.ToString())?.GetCustomAttribute<SinalPressaoAttribute>() != null;
        }
    }

    /// <summary>A função de entrada lê um sinal liga/desliga (botão, chave).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SinalDigitalAttribute : Attribute
    {
    }

    /// <summary>A função de entrada lê um sinal de frequência (rotação, velocidade).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class SinalFreqAttribute : Attribute
    {
    }

    /// <summary>O painel CAN não é oferecido como padrão.</summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class NotDefaultCanAttribute : Attribute
    {
    }
}
