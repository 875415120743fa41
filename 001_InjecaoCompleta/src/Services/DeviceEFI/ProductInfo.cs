using System;
using System.Text;
using InjecaoCompleta.Services.Connection;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// O bloco de informações do produto (ProtocoloUsb.TamanhoProduto bytes): nome do produto nos primeiros
    /// TamanhoTexto bytes e número de série nos seguintes, em texto completado com espaços.
    /// </summary>
    public class ProductInfo
    {
        private const int TamanhoTexto = ProtocoloUsb.TamanhoProduto / 2;
        private static readonly Encoding Texto = Encoding.GetEncoding(28591);

        public string Name { get; set; } = string.Empty;

        public string SerialNumber { get; set; } = string.Empty;

        internal static ProductInfo FromBytes(byte[] bloco)
        {
            return new ProductInfo
            {
                Name = Texto.GetString(bloco, 0, TamanhoTexto).TrimEnd(' ', '\0'),
                SerialNumber = Texto.GetString(bloco, TamanhoTexto, TamanhoTexto).TrimEnd(' ', '\0')
            };
        }

        internal byte[] ToBytes()
        {
            var bloco = new byte[ProtocoloUsb.TamanhoProduto];
            Array.Copy(Texto.GetBytes(Name.PadRight(TamanhoTexto).Substring(0, TamanhoTexto)), 0, bloco, 0, TamanhoTexto);
            Array.Copy(Texto.GetBytes(SerialNumber.PadRight(TamanhoTexto).Substring(0, TamanhoTexto)), 0, bloco, TamanhoTexto, TamanhoTexto);
            return bloco;
        }
    }
}
