/*
 * Mutable struct pairing a list of dataloggers with a 32-bit memory size. Copying the struct
 * shares the same list reference.
 */
using InjecaoCompleta.Graph;
using System;
using System.Collections.Generic;

namespace InjecaoCompleta.Services.DeviceEFI
{
    public struct GetDataloggersResp
    {
        public IList<DataloggerInjecaoCompleta> Dataloggers;
        public UInt32 MemorySize;
    }
}
