/*
 * Adapts a LibUsbDotNet endpoint reader and writer pair into a forward-only Stream that has no
 * length or position. Every read and write waits at most ProtocoloUsb.Timeout. Verificar turns a
 * timed-out code into TimeoutException and any other failure code into IOException.
 */
using System;
using System.IO;
using LibUsbDotNet;
using LibUsbDotNet.Main;

namespace InjecaoCompleta.Services.Connection
{
    internal class UsbDeviceStream : Stream
    {
        private readonly UsbEndpointReader reader;
        private readonly UsbEndpointWriter writer;

        public UsbDeviceStream(UsbEndpointReader reader, UsbEndpointWriter writer)
        {
            this.reader = reader;
            this.writer = writer;
        }

        public override bool CanRead => true;

        public override bool CanSeek => false;

        public override bool CanWrite => true;

        public override long Length => throw new NotSupportedException();

        public override long Position
        {
            get => throw new NotSupportedException();
            set => throw new NotSupportedException();
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            // Returns whatever one transfer delivered, which can be fewer bytes than count.
            // Callers that need an exact size must keep reading.
            Verificar(reader.Read(buffer, offset, count, ProtocoloUsb.Timeout, out var lidos));
            return lidos;
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
            // One transfer may take only part of the buffer, so offset and count advance by the
            // bytes written until none remain.
            while (count > 0)
            {
                Verificar(writer.Write(buffer, offset, count, ProtocoloUsb.Timeout, out var escritos));
                offset += escritos;
                count -= escritos;
            }
        }

        /// <summary>
        /// Writes go straight to the endpoint and nothing is buffered, so there is nothing to
        /// flush.
        /// </summary>
        public override void Flush()
        {
        }

        public override long Seek(long offset, SeekOrigin origin) => throw new NotSupportedException();

        public override void SetLength(long value) => throw new NotSupportedException();

        private static void Verificar(ErrorCode erro)
        {
            if (erro == ErrorCode.IoTimedOut)
            {
                throw new TimeoutException("O módulo não respondeu pela USB.");
            }
            if (erro != ErrorCode.None)
            {
                throw new IOException("Falha na comunicação USB com o módulo: " + erro);
            }
        }
    }
}
