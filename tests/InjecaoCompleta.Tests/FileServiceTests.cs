/*
 * Round-trips files through the file service, each test in its own temporary folder. The files are
 * a password-protected byte block, a datalogger with three kinds of channel, a header from another
 * device, and a push-button file. Each test writes with one call and reads back with its
 * counterpart. It then checks that names, scales, instants and raw bytes survive the trip.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using Almeto.Wpf.Graph;
using InjecaoCompleta.Graph;
using InjecaoCompleta.Graph.Canais;
using InjecaoCompleta.Services.DeviceEFI;
using InjecaoCompleta.Services.File;
using Xunit;

namespace InjecaoCompleta.Tests
{
    // Maps themselves load the settings (temperatures follow the user's unit), which Mono cannot: the password layer
    // is tested on bytes, the map file round trip is checked by building.
    public class FileServiceTests : IDisposable
    {
        /// <summary>
        /// A GUID-named folder under the temp path. xUnit builds a new instance for each test, so
        /// each test gets an empty folder of its own. The constructor creates it and Dispose
        /// deletes it with everything inside.
        /// </summary>
        private readonly string _pasta = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        public FileServiceTests()
        {
            Directory.CreateDirectory(_pasta);
        }

        public void Dispose()
        {
            Directory.Delete(_pasta, true);
        }

        [Fact]
        public void PasswordFileOpensOnlyWithThePasswordItWasSavedWith()
        {
            var dados = Encoding.ASCII.GetBytes("mapa como na memória do módulo");
            var arquivo = Path.Combine(_pasta, "mapa.pms8");
            File.WriteAllBytes(arquivo, FileService.Proteger(dados, "senha"));

            // The wrong password differs from the right one only by case, so the check is
            // case-sensitive. The exception message must also name the file.
            var erro = Assert.Throws<SenhaIncorretaException>(() => FileServiceFactory.Instance.FileService.GetWithPassword(arquivo, "Senha"));
            Assert.Contains("mapa.pms8", erro.Message);
            Assert.Equal(dados, FileService.Desproteger(File.ReadAllBytes(arquivo), "senha", arquivo));
            // The saved bytes must not contain the plain text, so Proteger does not store the data
            // as it is.
            Assert.DoesNotContain("mapa como", Encoding.ASCII.GetString(File.ReadAllBytes(arquivo)));
        }

        [Fact]
        public void DataloggerFileGivesBackChannelsSamplesAndNames()
        {
            // The datalogger is built as "gravado", but the one read back takes its name from the
            // file, "log".
            var datalogger = new DataloggerInjecaoCompleta("gravado") { VersaoModulo = "7.2.0" };
            var rotacao = new DivCanal(1) { Nome = "Rotação", Target = SensorTarget.Rpm, FixedStep = 0.1 };
            rotacao.Add(0.0, 900);
            rotacao.Add(0.1, 1200);
            var map = new SumDivCanal(-100, 100) { Nome = "MAP", Target = SensorTarget.Map };
            map.Add(0.1, 250);
            var analogico = new CanalAnalogico(datalogger.VersaoModulo) { Nome = "Entrada", Target = SensorTarget.Tensao };
            analogico.Add(0.0, (short)-125);
            datalogger.Canais.Add(rotacao);
            datalogger.Canais.Add(map);
            datalogger.Canais.Add(analogico);
            var arquivo = Path.Combine(_pasta, "log.dl");

            FileServiceFactory.Instance.FileService.SaveDatalogger(datalogger, arquivo);
            var lido = FileServiceFactory.Instance.FileService.GetDatalogger(arquivo);

            // The file size is fixed by the layout: 512 + 2 * 256 = 1024 bytes for this log.
            Assert.Equal(512 + 2 * 256, new FileInfo(arquivo).Length);
            Assert.Equal("log", lido.Name);
            Assert.Equal("7.2.0", lido.VersaoModulo.ToString());
            Assert.Equal(new[] { "Rotação", "MAP", "Entrada" }, lido.Canais.Select(n => n.Nome));
            Assert.Equal(new[] { "Rpm", "Map", "Tensao" }, lido.Canais.Select(n => n.Target.ToString()));
            Assert.Equal(new[] { 0.0, 0.1 }, lido.Canais[0].Select(n => n.Instante));
            Assert.Equal(1200.0, ((DivCanal)lido.Canais[0])[0.1]);
            Assert.Equal(0.1, lido.Canais[0].FixedStep);
            Assert.Equal(new[] { 0.1 }, lido.Canais[1].Select(n => n.Instante));
            // (250 + -100) / 100 = 1.5: the raw sample is shifted by the first constructor value
            // and then divided by the second.
            Assert.Equal(1.5, ((SumDivCanal)lido.Canais[1])[0.1]);
            // The raw -125 comes back as -1.25, in hundredths, because module version 7.2.0 is
            // above the versions that read unsigned samples.
            Assert.Equal(-1.25, ((CanalAnalogico)lido.Canais[2])[0.0]);
        }

        [Fact]
        public void DataloggerOfAnotherDeviceIsRefused()
        {
            var arquivo = Path.Combine(_pasta, "outro.dl");
            // 512 zero bytes give a header of the right size whose content does not match this
            // device, and reading it is rejected.
            File.WriteAllBytes(arquivo, new byte[512]);

            Assert.Throws<InvalidDataException>(() => FileServiceFactory.Instance.FileService.GetDatalogger(arquivo));
        }

        [Fact]
        public void PushButtonFileKeepsOneByteForEachButton()
        {
            var arquivo = Path.Combine(_pasta, "botoes.pb");

            // The async save and read are blocked on with Wait and Result, so the test stays
            // synchronous.
            FileServiceFactory.Instance.FileService.SavePushButtonAsync(new PushButton(new byte[] { 3, 0, 7 }), arquivo).Wait();

            Assert.Equal(new byte[] { 3, 0, 7 }, FileServiceFactory.Instance.FileService.GetPushButtonAsync(arquivo).Result.Funcoes);
        }
    }
}
