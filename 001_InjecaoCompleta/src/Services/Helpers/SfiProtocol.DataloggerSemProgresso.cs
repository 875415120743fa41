/*
 * Offers a non-generic shortcut for reading a datalogger from a binary reader by forwarding to the
 * generic overload, with null for its last two arguments.
 */
using System;
using Almeto.Wpf.Graph;
using InjecaoCompleta.Graph;
using System.Windows;
using InjecaoCompleta.Services;
using System.Windows.Controls;
using StreamExtensions;

namespace InjecaoCompleta.Services.Helpers
{
    partial class SfiProtocol
    {
        /*
         *
         *
         *
         * DESERIALIZE DATALOGGER
         *
         *
         *
         */
        public static DataloggerInjecaoCompleta DeserializeDatalogger(uint? tamanhoArquivo, String name, ExtendedBinaryReader reader)
        {
            // The type argument is fixed to int so callers need not give one, and tamanhoArquivo,
            // name and reader pass through unchanged.
            return DeserializeDatalogger<int>(tamanhoArquivo, name, reader, null, null);
        }
    }
}
