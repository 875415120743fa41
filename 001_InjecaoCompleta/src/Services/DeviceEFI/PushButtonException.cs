using System;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// O módulo recusou a senha do acessório de botões.
    /// </summary>
    public class PushButtonException : Exception
    {
        public PushButtonException(PushButtonError error, Exception innerException)
            : base(error.ToString(), innerException)
        {
            Error = error;
        }

        public PushButtonError Error { get; }
    }
}
