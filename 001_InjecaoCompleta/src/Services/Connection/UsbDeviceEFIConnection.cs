using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace InjecaoCompleta.Services.Connection
{
    /// <summary>
    /// A ligação com o módulo pelo cabo USB (protocolo em ProtocoloUsb). Um pedido e sua resposta não se misturam
    /// com os de outra thread.
    /// </summary>
    internal partial class UsbDeviceEFIConnection : IDeviceEFIConnection, IDisposable
    {
        private readonly object sync = new object();
        private readonly UsbDevice device;

        private UsbDeviceEFIConnection(UsbDevice device)
        {
            this.device = device;
            Stream = new UsbDeviceStream(
                device.OpenEndpointReader(ProtocoloUsb.EndpointLeitura),
                device.OpenEndpointWriter(ProtocoloUsb.EndpointEscrita));
        }

        /// <summary>
        /// Abre a ligação com o módulo ligado à USB.
        /// </summary>
        /// <returns>A ligação; null se nenhum módulo está ligado.</returns>
        public static UsbDeviceEFIConnection Abrir()
        {
            var device = UsbDevice.OpenUsbDevice(new UsbDeviceFinder(ProtocoloUsb.VendorId, ProtocoloUsb.ProductId));
            return device == null ? null : new UsbDeviceEFIConnection(device);
        }

        /// <summary>
        /// O canal cru com o módulo (DeviceConnectionStream).
        /// </summary>
        public Stream Stream { get; }

        /// <summary>
        /// Envia uma linha de pedido; o '\n' que a termina é acrescentado aqui.
        /// </summary>
        public void WriteToDevice(string command)
        {
            WriteToDevice(Encoding.ASCII.GetBytes(command + "\n"));
        }

        /// <summary>
        /// Envia bytes crus (os que seguem uma linha terminada por "#n").
        /// </summary>
        public void WriteToDevice(byte[] command)
        {
            Stream.Write(command, 0, command.Length);
        }

        /// <summary>
        /// Lê uma linha de resposta, sem o '\n'.
        /// </summary>
        public string ReadStringFromDevice()
        {
            var linha = new List<byte>();
            int b;
            while ((b = Stream.ReadByte()) != '\n')
            {
                linha.Add((byte)b);
            }
            return Encoding.ASCII.GetString(linha.ToArray());
        }

        /// <summary>
        /// Lê os count bytes crus que seguem uma resposta terminada por "#count".
        /// </summary>
        public byte[] ReadBytesFromDevice(int count, IProgress<int> progress = null)
        {
            var dados = new byte[count];
            var lidos = 0;
            while (lidos < count)
            {
                lidos += Stream.Read(dados, lidos, Math.Min(ProtocoloUsb.TamanhoBloco, count - lidos));
                progress?.Report(lidos * 100 / count);
            }
            return dados;
        }

        /// <summary>
        /// Faz um pedido ao módulo e espera a resposta.
        /// </summary>
        /// <param name="comando">O comando e seus argumentos, separados por espaço (sem "#n").</param>
        /// <param name="dados">Bytes que seguem o pedido, ou null.</param>
        /// <param name="progress">Porcentagem dos bytes enviados ou recebidos.</param>
        /// <returns>Os valores depois do OK e os bytes que seguem a resposta.</returns>
        /// <exception cref="DeviceEFIConnectionException">O módulo respondeu ERRO.</exception>
        public RespostaModulo Requisitar(string comando, byte[] dados = null, IProgress<int> progress = null)
        {
            lock (sync)
            {
                if (dados == null)
                {
                    WriteToDevice(comando);
                }
                else
                {
                    WriteToDevice(comando + " " + ProtocoloUsb.MarcaDados + dados.Length);
                    for (var enviados = 0; enviados < dados.Length; enviados += ProtocoloUsb.TamanhoBloco)
                    {
                        var tamanho = Math.Min(ProtocoloUsb.TamanhoBloco, dados.Length - enviados);
                        Stream.Write(dados, enviados, tamanho);
                        progress?.Report((enviados + tamanho) * 100 / dados.Length);
                    }
                }

                var itens = ReadStringFromDevice().Split(' ');
                if (itens[0] != ProtocoloUsb.RespostaOk)
                {
                    throw new DeviceEFIConnectionException(comando, itens.Length > 1 ? itens[1] : string.Empty);
                }
                var valores = itens.Skip(1).ToArray();
                if (valores.Length == 0 || !valores[valores.Length - 1].StartsWith(ProtocoloUsb.MarcaDados))
                {
                    return new RespostaModulo(valores, null);
                }
                var tamanhoRecebido = int.Parse(valores[valores.Length - 1].Substring(1), CultureInfo.InvariantCulture);
                return new RespostaModulo(valores.Take(valores.Length - 1).ToArray(), ReadBytesFromDevice(tamanhoRecebido, progress));
            }
        }

        public void Dispose()
        {
            device.Close();
        }
    }

    /// <summary>
    /// A resposta OK de um pedido: seus valores e os bytes que a seguem (null se nenhum).
    /// </summary>
    internal class RespostaModulo
    {
        public RespostaModulo(string[] valores, byte[] dados)
        {
            Valores = valores;
            Dados = dados;
        }

        public string[] Valores { get; }

        public byte[] Dados { get; }

        public int Inteiro(int indice)
        {
            return int.Parse(Valores[indice], CultureInfo.InvariantCulture);
        }
    }
}
