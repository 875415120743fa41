/*
 * Runs a firmware update asynchronously from a stream, reporting integer progress, and exposes an
 * integer Modelo.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace InjecaoCompleta.Services.Firmware
{
    public interface IFirmwareService
    {
        Task UpdatetAsync(Stream firmwareStream, IProgress<int> progress);

        int Modelo { get; }
    }
}
