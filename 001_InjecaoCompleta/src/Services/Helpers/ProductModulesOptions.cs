using System;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// Representa o módulos habilitados nos equipamentos 
    /// </summary>
    [Flags]
    public enum ProductModulesOptions : uint
    {
        /// <summary>
        /// Zero sets no bit: Full equals 3, and HasFlag(InjecaoIgnicao) is always true.
        /// </summary>
        InjecaoIgnicao = 0x00,
        Ebc = 0x01,
        Egs = 0x02,
        Full = Ebc | Egs | InjecaoIgnicao // injeção e ignição são representados pelo bit 0x00
    }
}
