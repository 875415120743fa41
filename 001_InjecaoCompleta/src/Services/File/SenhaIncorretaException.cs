using System;

namespace InjecaoCompleta.Services.File
{
    /// <summary>
    /// A senha informada não é a que protegeu o arquivo.
    /// </summary>
    public class SenhaIncorretaException : Exception
    {
        public SenhaIncorretaException(string filePath)
            : base(string.Format("A senha informada não abre o arquivo {0}.", System.IO.Path.GetFileName(filePath)))
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }
}
