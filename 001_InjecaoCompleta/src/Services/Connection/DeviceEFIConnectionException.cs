/*
 * Carries a command the module refused, together with its reason. Both are kept as separate
 * properties so catch clauses can filter on Motivo against the ProtocoloUsb error words.
 */
using System;

namespace InjecaoCompleta.Services.Connection
{
    public class DeviceEFIConnectionException : Exception
    {
        public DeviceEFIConnectionException(string comando, string motivo)
            : base(string.Format("O módulo recusou {0}: {1}", comando, motivo))
        {
            Comando = comando;
            Motivo = motivo;
        }

        public string Comando { get; }

        public string Motivo { get; }
    }
}
