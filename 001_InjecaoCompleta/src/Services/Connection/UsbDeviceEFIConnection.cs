/*
 * Opens the module's USB device and exchanges newline-ended ASCII command lines and raw byte
 * blocks with it over one reader/writer endpoint pair. Requisitar is the full exchange: it sends a
 * command and, if given, a data payload in blocks, reads one reply line, checks its status and,
 * when the reply announces data, reads that many bytes. Everything is held under one lock, so a
 * request's reply is never read by another thread. Dispose closes the device under the endpoints.
 */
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
        /// <summary>
        /// Held for a whole Requisitar, from the first write to the last byte read.
        /// </summary>
        private readonly object sync = new object();
        private readonly UsbDevice device;

        /// <summary>
        /// Private, so instances come only from Abrir, which has already found the device.
        /// </summary>
        private UsbDeviceEFIConnection(UsbDevice device)
        {
            this.device = device;
            Stream = new UsbDeviceStream(
                device.OpenEndpointReader(ProtocoloUsb.EndpointLeitura),
                device.OpenEndpointWriter(ProtocoloUsb.EndpointEscrita));
        }

        /// <summary>
        /// Returns null, not an exception, when no device matches the vendor and product ids.
        /// </summary>
        public static UsbDeviceEFIConnection Abrir()
        {
            var device = UsbDevice.OpenUsbDevice(new UsbDeviceFinder(ProtocoloUsb.VendorId, ProtocoloUsb.ProductId));
            return device == null ? null : new UsbDeviceEFIConnection(device);
        }

        public Stream Stream { get; }

        public void WriteToDevice(string command)
        {
            WriteToDevice(Encoding.ASCII.GetBytes(command + "\n"));
        }

        public void WriteToDevice(byte[] command)
        {
            Stream.Write(command, 0, command.Length);
        }

        /// <summary>
        /// Collects bytes up to the first '\n', which is dropped; a stream end before it throws
        /// instead of returning a partial line.
        /// </summary>
        public string ReadStringFromDevice()
        {
            var linha = new List<byte>();
            int b;
            while ((b = Stream.ReadByte()) != '\n')
            {
                if (b < 0)
                {
                    throw new EndOfStreamException("O módulo não completou a resposta.");
                }
                linha.Add((byte)b);
            }
            return Encoding.ASCII.GetString(linha.ToArray());
        }

        /// <summary>
        /// Reads at most one protocol block per call and reports percent done; for count 1000,
        /// after 250 bytes it reports 25. With count 0 the loop never runs.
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
                    // The header announces the payload as MarcaDados plus its length; with a
                    // 512-byte block, 1000 bytes go as 512 then 488, reporting 51 then 100.
                    WriteToDevice(comando + " " + ProtocoloUsb.MarcaDados + dados.Length);
                    for (var enviados = 0; enviados < dados.Length; enviados += ProtocoloUsb.TamanhoBloco)
                    {
                        var tamanho = Math.Min(ProtocoloUsb.TamanhoBloco, dados.Length - enviados);
                        Stream.Write(dados, enviados, tamanho);
                        progress?.Report((enviados + tamanho) * 100 / dados.Length);
                    }
                }

                // Reply line: status first, then space-separated values; the last value may be
                // MarcaDados plus a byte count.
                var itens = ReadStringFromDevice().Split(' ');
                if (itens[0] != ProtocoloUsb.RespostaOk)
                {
                    // The second item, if any, travels as the error detail.
                    throw new DeviceEFIConnectionException(comando, itens.Length > 1 ? itens[1] : string.Empty);
                }
                var valores = itens.Skip(1).ToArray();
                if (valores.Length == 0 || !valores[valores.Length - 1].StartsWith(ProtocoloUsb.MarcaDados))
                {
                    return new RespostaModulo(valores, null);
                }
                // Digits after the marker's first character give how many raw bytes follow the
                // line.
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
    /// Reply values without the status, plus the raw bytes read after the line (null when none were
    /// announced).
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

        /// <summary>
        /// Parses one value with the invariant culture.
        /// </summary>
        public int Inteiro(int indice)
        {
            return int.Parse(Valores[indice], CultureInfo.InvariantCulture);
        }
    }
}
