/*
 * An exception carrying a message about erasing dataloggers.
 */
using System;

namespace InjecaoCompleta.Services.DeviceEFI
{
    public class EraseDataloggersException : Exception
    {
        public EraseDataloggersException(string message) : base(message)
        {    
        }
    }
}
