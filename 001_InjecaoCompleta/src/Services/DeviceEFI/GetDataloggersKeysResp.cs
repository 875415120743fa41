/*
 * Mutable struct pairing a list of datalogger keys with a 32-bit memory size value.
 */
using System;
using System.Collections.Generic;

namespace InjecaoCompleta.Services.DeviceEFI
{
    public struct GetDataloggersKeysResp
    {
        public IList<DataloggerKey> Keys;
        public UInt32 MemorySize;
    }
}
