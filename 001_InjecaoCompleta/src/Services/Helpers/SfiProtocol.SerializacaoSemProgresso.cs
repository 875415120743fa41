/*
 * Provides a three-argument SerializeSFI that hands all writing to the generic overload, using int
 * and two null arguments.
 */
using InjecaoCompleta.Model;
using StreamExtensions;
using Semver;

namespace InjecaoCompleta.Services.Helpers
{
    internal partial class SfiProtocol
    {
        public static void SerializeSFI(SFI sfi, ExtendedBinaryWriter writer, SemVersion versao)
        {
            SerializeSFI<int>(sfi, writer, versao, null, null);
        }
    }
}
