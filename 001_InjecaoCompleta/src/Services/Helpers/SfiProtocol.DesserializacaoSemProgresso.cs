/*
 * Adds a DeserializeSFI overload that forwards the reader, version and module to the generic
 * overload and returns its result unchanged.
 */
using ALMETO.Core;
using Xceed.Wpf.Toolkit;
using System;
using Semver;
using InjecaoCompleta.Model;
using StreamExtensions;
using System.Diagnostics.CodeAnalysis;

namespace InjecaoCompleta.Services.Helpers
{
    internal partial class SfiProtocol
    {
        public static InjecaoCompleta.Model.SFI DeserializeSFI(TrackAddressBinaryReader reader, SemVersion versao, AlmetoDevice modulo)
        {
            // The type argument is fixed to int and both trailing arguments are null, so the
            // generic overload alone decides how those are handled.
            return DeserializeSFI<int>(reader, versao, modulo, null, null);
        }

    }
}
