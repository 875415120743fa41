using System.Collections.Generic;
using System.Linq;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// A configuração do acessório de botões (push button): a função de cada botão, um byte por botão, como o módulo
    /// a guarda.
    /// </summary>
    public class PushButton
    {
        public PushButton(IEnumerable<byte> funcoes)
        {
            Funcoes = funcoes.ToList();
        }

        public IList<byte> Funcoes { get; }
    }
}
