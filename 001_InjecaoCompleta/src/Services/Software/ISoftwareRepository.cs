/*
 * Asynchronously lists software releases with ListSoftwareProgress reporting, or fetches only the
 * latest version with integer progress.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InjecaoCompleta.Services.Software
{
    public interface ISoftwareRepository
    {
        Task<IEnumerable<SoftwareInfo>> ListSoftwaresAsync(IProgress<ListSoftwareProgress> progress);
        Task<SoftwareInfo> GetLastVersionAsync(IProgress<int> progress);
    }
}
