using System;
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.Model
{
    /// <summary>
    /// Canal do datalogger que a função grava: o medidor, a frequência de gravação inicial (sem ela o canal
    /// começa desligado) e a versão mínima do módulo que o grava.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class DataloggerConfigDataAttribute : Attribute
    {
        public MedidorTarget Medidor { get; set; }

        public GravacaoLogger Freq { get; set; }

        public string MinVersion { get; set; }
    }

    /// <summary>
    /// Os atributos abaixo marcam funções cujos canais do datalogger não são um MedidorTarget fixo (entrada externa,
    /// malha fechada, ignição, rotação externa, serial, corte de segurança, contrapressão); só o medidor da malha
    /// fechada entra em FrequenciaCanaisCollection.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class ExternalInputDataloggerConfigDataAttribute : Attribute
    {
        public string MaxVersion { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class ClosedLoopDataloggerConfigDataAttribute : Attribute
    {
        public MedidorTarget Medidor { get; set; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class AdvancedClosedLoopDataloggerConfigDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class IgnitionOutputDataloggerConfigDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class RotacaoExternaDataloggerConfigDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerialRxConfigDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class CorteSegurancaoConfigDataAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class CtrlContraPressaoConfigDataAttribute : Attribute
    {
    }
}
