/*
 * Reads and writes map, datalogger and button-accessory files. A map is turned into bytes by
 * MapaBytes (version string, device int, serialized image), and SaveWithPassword runs those bytes
 * through Proteger before writing. Reading runs the same steps in reverse: Desproteger checks the
 * HMAC and decrypts, then LerMapa picks the parser from the file extension. Each Async method runs
 * the same steps inside Task.Run, and progress is passed through Porcentagem to the serializers.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading.Tasks;
using ALMETO.Core;
using InjecaoCompleta.Graph;
using InjecaoCompleta.Model;
using InjecaoCompleta.Services.DeviceEFI;
using InjecaoCompleta.Services.Helpers;
using StreamExtensions;

namespace InjecaoCompleta.Services.File
{
    /// <summary>
    /// Os arquivos do programa.
    /// Mapa (.ms8): a versão do módulo (string com o tamanho à frente) e o equipamento (int, AlmetoDevice), depois o mapa
    /// como na memória do módulo (<see cref="SfiProtocol.SerializeSFI(SFI, ExtendedBinaryWriter, Semver.SemVersion)"/>).
    /// Mapa do SFI (.mac): a imagem do mapa do SFI, importada por <see cref="SfiToS8000Protocol"/>.
    /// Com senha (.pms8, .pmac): o conteúdo dos anteriores cifrado com AES-256 (CBC), a chave derivada da senha
    /// (PBKDF2, sal próprio de cada arquivo); sal (16 bytes), IV (16), HMAC-SHA256 do IV e do cifrado (32), cifrado.
    /// O HMAC usa outra chave derivada da mesma senha: uma senha errada não o confere e a leitura falha com
    /// <see cref="SenhaIncorretaException"/>.
    /// Datalogger: <see cref="SfiProtocol.SerializeDatalogger"/>. Acessório de botões: um byte por botão.
    /// </summary>
    public class FileService : IFileService
    {
        public const string MapaSfiSemSenhaFileExtension = ".mac";
        public const string MapaSfiSenhaFileExtension = ".pmac";
        /// <summary>
        /// Sizes in bytes of the parts of a protected file, stored in this order. The ciphertext
        /// therefore starts at offset 16 + 16 + 32 = 64.
        /// </summary>
        private const int TamanhoSal = 16;
        private const int TamanhoIv = 16;
        private const int TamanhoVerificacao = 32;
        /// <summary>
        /// 32 bytes is used both for the AES-256 key and for the HMAC key.
        /// </summary>
        private const int TamanhoChave = 32;
        /// <summary>
        /// PBKDF2 iteration count. Changing it derives different keys, so files already saved with
        /// a password would fail the HMAC check with SenhaIncorretaException.
        /// </summary>
        private const int IteracoesSenha = 10000;

        public void Save(SFI mapaSfi, string filePath)
        {
            System.IO.File.WriteAllBytes(filePath, MapaBytes(mapaSfi, null));
        }

        public Task SaveAsync(SFI mapaSfi, string filePath, IProgress<int> progress)
        {
            return Task.Run(() => System.IO.File.WriteAllBytes(filePath, MapaBytes(mapaSfi, progress)));
        }

        public SFI Get(string filePath)
        {
            return LerMapa(System.IO.File.ReadAllBytes(filePath), filePath, null);
        }

        public Task<SFI> GetAsync(string filePath, IProgress<int> progress)
        {
            return Task.Run(() => LerMapa(System.IO.File.ReadAllBytes(filePath), filePath, progress));
        }

        public void SaveDatalogger(DataloggerInjecaoCompleta datalogger, string filePath)
        {
            using (var writer = new ExtendedBinaryWriter(System.IO.File.Create(filePath)))
            {
                SfiProtocol.SerializeDatalogger(datalogger, writer);
            }
        }

        public DataloggerInjecaoCompleta GetDatalogger(string filePath)
        {
            return LerDatalogger(filePath, null);
        }

        public Task<DataloggerInjecaoCompleta> GetDataloggerAsync(string filePath, IProgress<int> progress)
        {
            return Task.Run(() => LerDatalogger(filePath, progress));
        }

        public void SaveWithPassword(SFI mapaSfi, string filePath, string password)
        {
            System.IO.File.WriteAllBytes(filePath, Proteger(MapaBytes(mapaSfi, null), password));
        }

        public Task SaveWithPasswordAsync(SFI mapaSfi, string filePath, IProgress<int> progress, string password)
        {
            return Task.Run(() => System.IO.File.WriteAllBytes(filePath, Proteger(MapaBytes(mapaSfi, progress), password)));
        }

        public SFI GetWithPassword(string filePath, string password)
        {
            return LerMapa(Desproteger(System.IO.File.ReadAllBytes(filePath), password, filePath), filePath, null);
        }

        public Task<SFI> GetWithPasswordAsync(string filePath, IProgress<int> progress, string password)
        {
            return Task.Run(() => LerMapa(Desproteger(System.IO.File.ReadAllBytes(filePath), password, filePath), filePath, progress));
        }

        public Task<PushButton> GetPushButtonAsync(string filePath)
        {
            return Task.Run(() => new PushButton(System.IO.File.ReadAllBytes(filePath)));
        }

        public Task SavePushButtonAsync(PushButton obj, string filePath)
        {
            return Task.Run(() => System.IO.File.WriteAllBytes(filePath, obj.Funcoes.ToArray()));
        }

        /// <summary>
        /// Returns its input unchanged; it is the transform handed to the serializers alongside
        /// progress.
        /// </summary>
        private static int Porcentagem(int porcentagem)
        {
            return porcentagem;
        }

        private static byte[] MapaBytes(SFI mapaSfi, IProgress<int> progress)
        {
            var stream = new MemoryStream();
            var writer = new ExtendedBinaryWriter(stream);
            // The header order (version string, then device as int) must match the reads in
            // LerMapa.
            writer.Write(mapaSfi.VersaoModulo.ToString());
            writer.Write((int)mapaSfi.Modulo);
            SfiProtocol.SerializeSFI(mapaSfi, writer, mapaSfi.VersaoModulo, progress, Porcentagem);
            // Flush pushes any buffered writer bytes into the stream before ToArray copies them.
            writer.Flush();
            return stream.ToArray();
        }

        /// <summary>Os mapas do SFI (.mac, .pmac) não guardam a versão: SfiToS8000Protocol a deduz da imagem.</summary>
        private static SFI LerMapa(byte[] bytes, string filePath, IProgress<int> progress)
        {
            // The comparison ignores case, so "X.PMAC" also takes the SFI path. Protected .pmac
            // files reach here already decrypted, because GetWithPassword passes the original
            // path.
            var extensao = Path.GetExtension(filePath);
            if (string.Equals(extensao, MapaSfiSemSenhaFileExtension, StringComparison.OrdinalIgnoreCase)
                || string.Equals(extensao, MapaSfiSenhaFileExtension, StringComparison.OrdinalIgnoreCase))
            {
                return SfiToS8000Protocol.DeserializeSFI(new TrackAddressBinaryReader(new MemoryStream(bytes)), null, progress, Porcentagem);
            }
            var stream = new MemoryStream(bytes);
            var cabecalho = new ExtendedBinaryReader(stream);
            var versao = cabecalho.ReadString();
            var modulo = (AlmetoDevice)cabecalho.ReadInt32();
            // The image is a view over the rest of the same array, starting at the position just
            // after the device int.
            var imagem = new MemoryStream(bytes, (int)stream.Position, bytes.Length - (int)stream.Position);
            return SfiProtocol.DeserializeSFI(new TrackAddressBinaryReader(imagem), versao, modulo, progress, Porcentagem);
        }

        private static DataloggerInjecaoCompleta LerDatalogger(string filePath, IProgress<int> progress)
        {
            using (var reader = new ExtendedBinaryReader(System.IO.File.OpenRead(filePath)))
            {
                // The stream length is passed as a uint size, and the file name without extension
                // is passed alongside it.
                return SfiProtocol.DeserializeDatalogger((uint)reader.BaseStream.Length, Path.GetFileNameWithoutExtension(filePath), reader, progress, Porcentagem);
            }
        }

        internal static byte[] Proteger(byte[] dados, string senha)
        {
            // A fresh random salt on every save means the same map and password still produce
            // different files and different keys.
            var sal = new byte[TamanhoSal];
            using (var aleatorio = RandomNumberGenerator.Create())
            {
                aleatorio.GetBytes(sal);
            }
            byte[] chave, chaveVerificacao;
            // Both keys come from one PBKDF2 stream: the first 32 bytes are the AES key and the
            // next 32 are the HMAC key. Desproteger must derive them in the same order.
            DerivarChaves(senha, sal, out chave, out chaveVerificacao);
            using (var aes = Aes.Create())
            {
                aes.Key = chave;
                // A random IV is generated with the default Aes settings (CBC, PKCS7 padding). The
                // ciphertext is rounded up to the next 16 bytes, so 100 bytes of map become 112.
                aes.GenerateIV();
                byte[] cifrado;
                using (var cifrador = aes.CreateEncryptor())
                {
                    cifrado = cifrador.TransformFinalBlock(dados, 0, dados.Length);
                }
                // The MAC covers the IV and the ciphertext, so a change to either one is detected
                // on reading.
                var verificacao = Verificacao(chaveVerificacao, aes.IV, cifrado);
                // Layout is salt, IV, MAC, ciphertext. For example, a 112-byte ciphertext gives a
                // 176-byte file.
                return sal.Concat(aes.IV).Concat(verificacao).Concat(cifrado).ToArray();
            }
        }

        internal static byte[] Desproteger(byte[] arquivo, string senha, string filePath)
        {
            // Take and Skip on a short array return shorter or empty arrays rather than throwing,
            // so a truncated file goes on to the MAC comparison.
            var sal = arquivo.Take(TamanhoSal).ToArray();
            var iv = arquivo.Skip(TamanhoSal).Take(TamanhoIv).ToArray();
            var verificacao = arquivo.Skip(TamanhoSal + TamanhoIv).Take(TamanhoVerificacao).ToArray();
            var cifrado = arquivo.Skip(TamanhoSal + TamanhoIv + TamanhoVerificacao).ToArray();
            byte[] chave, chaveVerificacao;
            DerivarChaves(senha, sal, out chave, out chaveVerificacao);
            // Checking the MAC before decrypting turns a wrong password into
            // SenhaIncorretaException instead of a padding error or garbage bytes.
            if (!Verificacao(chaveVerificacao, iv, cifrado).SequenceEqual(verificacao))
            {
                throw new SenhaIncorretaException(filePath);
            }
            using (var aes = Aes.Create())
            using (var decifrador = aes.CreateDecryptor(chave, iv))
            {
                return decifrador.TransformFinalBlock(cifrado, 0, cifrado.Length);
            }
        }

        private static void DerivarChaves(string senha, byte[] sal, out byte[] chave, out byte[] chaveVerificacao)
        {
            // PBKDF2 with HMAC-SHA256 over the password and the per-file salt.
            using (var derivacao = new Rfc2898DeriveBytes(senha, sal, IteracoesSenha, HashAlgorithmName.SHA256))
            {
                chave = derivacao.GetBytes(TamanhoChave);
                chaveVerificacao = derivacao.GetBytes(TamanhoChave);
            }
        }

        private static byte[] Verificacao(byte[] chaveVerificacao, byte[] iv, byte[] cifrado)
        {
            using (var hmac = new HMACSHA256(chaveVerificacao))
            {
                // The IV is concatenated before the ciphertext; Proteger and Desproteger both call
                // this method, so they always hash in the same order.
                return hmac.ComputeHash(iv.Concat(cifrado).ToArray());
            }
        }
    }
}
