using System;

namespace InjecaoCompleta.Services.Connection
{
    /// <summary>
    /// O módulo respondeu ERRO a um pedido.
    /// </summary>
    public class DeviceEFIConnectionException : Exception
    {
        public DeviceEFIConnectionException(string comando, string motivo)
            : base(string.Format("O módulo recusou {0}: {1}", comando, motivo))
        {
            Comando = comando;
            Motivo = motivo;
        }

        public string Comando { get; }

        /// <summary>Um dos ProtocoloUsb.Erro*.</summary>
        public string Motivo { get; }
    }
}
