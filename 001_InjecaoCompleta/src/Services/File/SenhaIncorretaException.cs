/*
 * Exception raised when a password fails to open a file. The message shows only the file name,
 * while FilePath keeps the full path that was passed in.
 */
using System;

namespace InjecaoCompleta.Services.File
{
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
