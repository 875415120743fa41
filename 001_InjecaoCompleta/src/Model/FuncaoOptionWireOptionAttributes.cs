using System;
using System.Linq;
using System.Reflection;

namespace InjecaoCompleta.Model
{
    /// <summary>
    /// Fios de entrada (numerados a partir de 1) em que a função pode ser ligada.
    /// Sem o atributo, ou com a lista vazia, a função pode ser ligada em qualquer fio.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class FuncaoEntradaOptionWireOptionAttribute : Attribute
    {
        public FuncaoEntradaOptionWireOptionAttribute(int[] wires)
        {
            Wires = wires;
        }

        public int[] Wires { get; private set; }

        public static bool IsOption(FuncaoEntradaOption option, int wire)
        {
            var attribute = typeof(FuncaoEntradaOption).GetField(option.ToString())?
                .GetCustomAttribute<FuncaoEntradaOptionWireOptionAttribute>();
            return attribute == null || attribute.Wires.Length == 0 || attribute.Wires.Contains(wire);
        }
    }

    /// <summary>
    /// Fios de saída de uma cor (índices dentro da cor, a partir de 1) em que a função pode ser ligada;
    /// a lista vazia aceita todos os fios da cor. Com um ou mais atributos, só as cores citadas servem;
    /// sem atributo, a função pode ser ligada em qualquer saída.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public class FuncaoSaidaOptionWireOptionAttribute : Attribute
    {
        public FuncaoSaidaOptionWireOptionAttribute(OutputColorOption color, int[] indexesInColorGroup)
        {
            Color = color;
            IndexesInColorGroup = indexesInColorGroup;
        }

        public OutputColorOption Color { get; private set; }

        public int[] IndexesInColorGroup { get; private set; }

        public static bool IsOption(FuncaoSaidaOption option, OutputColorOption color, int indexInColorGroup)
        {
            var attributes = typeof(FuncaoSaidaOption).GetField(option.ToString())?
                .GetCustomAttributes<FuncaoSaidaOptionWireOptionAttribute>().ToArray();
            return attributes == null || attributes.Length == 0
                || attributes.Any(n => n.Color == color
                    && (n.IndexesInColorGroup.Length == 0 || n.IndexesInColorGroup.Contains(indexInColorGroup)));
        }
    }
}
