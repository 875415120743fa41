/*
 * Keeps one IFileService for the whole process: the single factory instance is built when the
 * class initializes, and its constructor creates the service.
 */
namespace InjecaoCompleta.Services.File
{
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
