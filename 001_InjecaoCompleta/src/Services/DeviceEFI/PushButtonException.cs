/*
 * Wraps a refused push button request, keeping the error kind and using the kind's name as the
 * exception message.
 */
using System;

namespace InjecaoCompleta.Services.DeviceEFI
{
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
