/*
 * Asynchronously lists firmware entries for a given language code and version code, reporting
 * progress as ListFirmwareProgress values.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InjecaoCompleta.Services.Firmware
{
    public interface IFirmwareRepository
    {
        Task<IEnumerable<FirmwareInfo>> ListFirmwaresAsync(string languageCode, string versionCode, IProgress<ListFirmwareProgress> progress);
    }
}
