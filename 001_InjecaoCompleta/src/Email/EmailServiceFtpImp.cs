/*
 * Downloads a text file of support contacts over FTP, reporting progress as a percentage. It
 * parses each line into an address and a display name. The whole file is held in memory as bytes
 * and read as UTF-8. Lines that do not match the pattern are skipped without error.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using InjecaoCompleta.Graph;
using InjecaoCompleta.Services.Helpers;

namespace InjecaoCompleta.Email
{
    class EmailServiceFtpImp : IEmailService
    {
        private static readonly Regex NameRegex = new Regex(@"(?<address>^([\w\.\-]+)@([\w\-]+)((\.(\w){2,3})+))\-(?<name>.+)");

        public async Task<IEnumerable<EmailDestination>> ListEmails(IProgress<int> progress)
        {
            var url = "ftp://ftp.vendor.example//softwares/emails_suporte.txt";
            // Adapts the caller's IProgress<int> so that each download progress report forwards
            // only its Percentage.
            var transformer = new DelegateProgress<DownloadProgress, int>(progress, n => n.Percentage);
            var bytes = await AlmetoFtpUtils.DownloadFile(url, transformer);
            var stream = new StreamReader(new MemoryStream(bytes), Encoding.UTF8);

            var emails = new ObservableCollection<EmailDestination>();
            string line;

            // Reads until the end of the stream. An empty file gives an empty collection, not
            // null.
            while ((line = await stream.ReadLineAsync()) != null)
            {
                var match = NameRegex.Match(line);
                if (match.Success)
                {
                    emails.Add(new EmailDestination()
                    {
                        Address = match.Groups["address"].Value,
                        Name = match.Groups["name"].Value,
                    });
                }
            }

            return emails;
        }
    }
}
