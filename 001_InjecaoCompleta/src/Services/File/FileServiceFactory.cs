namespace InjecaoCompleta.Services.File
{
    /// <summary>
    /// O serviço de arquivos do programa: um só, para todas as telas.
    /// </summary>
    public class FileServiceFactory
    {
        private static readonly FileServiceFactory _instance = new FileServiceFactory();

        private FileServiceFactory()
        {
            FileService = new FileService();
        }

        public static FileServiceFactory Instance
        {
            get { return _instance; }
        }

        public IFileService FileService { get; private set; }
    }
}
