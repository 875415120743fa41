namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// Um datalogger gravado no módulo: sua posição na memória do módulo (a chave com que é lido) e seu tamanho.
    /// </summary>
    public class DataloggerKey
    {
        public DataloggerKey(int index, uint size)
        {
            Index = index;
            Size = size;
        }

        public int Index { get; }

        /// <summary>Bytes do datalogger.</summary>
        public uint Size { get; }
    }
}
