/*
 * Defines the byte-backed enums that choose CAN panel, map layout, injection mode, idle and
 * quick-injection sensing, engine type, ignition output and ignition type. Most set explicit
 * values, so the numbers stay fixed if members are reordered. TipoPainelCan and TipoIgnicao carry
 * attributes on some members. Other code can read these attributes to filter the choices, for
 * example by device module or module version.
 */
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    /// <summary>
    /// Values 0 to 4 are contiguous, but Off is 255, the largest value a byte can hold. Code that
    /// treats the values as a dense range must handle Off separately.
    /// </summary>
    public enum TipoPainelCan : byte
    {
        Racepak = 0,
        Aim = 1,
        /// <summary>
        /// Only RacepakFT and RacepakSemVnet carry NotDefaultCan. The other panel members, Off
        /// included, do not.
        /// </summary>
        [NotDefaultCan]
        RacepakFT = 2,
        [NotDefaultCan]
        RacepakSemVnet = 3,
        DashPro = 4,
        Off = 255,
    }

    /// <summary>
    /// Explicit values pin Simplificado to 0 and Completo to 1.
    /// </summary>
    public enum TipoMapa : byte
    {
        Simplificado = 0,
        Completo = 1,
    }

    /// <summary>
    /// Explicit values run 0 to 3. Monoponto is 3 and follows the three engine modes.
    /// </summary>
    public enum TipoInjecaoMotor : byte
    {
        AspiradoTps = 0,
        AspiradoMap = 1,
        TurboMap = 2,
        Monoponto = 3
    }

    public enum TipoMarchaLenta : byte
    {
        Tps = 0,
        Map = 1,
    }

    public enum TipoInjecaoRapida : byte
    {
        Tps = 0,
        Map = 1,
    }

    public enum TipoMotor : byte
    {
        Pistao = 0,
        Rotativo = 1,
    }

    public enum TipoSaidaIgnicao : byte
    {
        CentelhaPerdida = 0,
        UmaBobinaPorCilindro = 1,
    }

    /// <summary>
    /// No explicit values are set, so each member's number is its position: Distribuidor is 0 and
    /// Subaru6Cil is 24. Inserting a member in the middle renumbers every later one.
    /// </summary>
    public enum TipoIgnicao : byte
    {
        /// <summary>
        /// Distribuidor is the only member without a TipoIgnicaoExistenceCondition. Every other
        /// member names VeloxIgnitionModule as its Modulo.
        /// </summary>
        Distribuidor,
        
        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF60Menos2,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF48Menos2,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF36Menos1,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF36Menos2,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF30Menos1,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF30Menos2,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF24Menos1,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF24Menos2,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF12Menos1,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF12Menos2,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF12Mais1,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF4Mais1,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RFConfiguravel,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        DistribuidorAEM,


        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RFNissan,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF12Mais1Mazda,
        
        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF360NissanSkyline,
        
        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RFSubaru36Menos6,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        RF6Mais1,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        MitsubishiEVO,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        MitsubishiEVOX,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        Nissan370z,

        /// <summary>
        /// Camaro, value 23, is the only member whose condition also sets VersaoMin alongside the
        /// module.
        /// </summary>
        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule, VersaoMin = "7.1.0-rc.2.alpha")]
        Camaro,

        [TipoIgnicaoExistenceCondition(Modulo = AlmetoDevice.VeloxIgnitionModule)]
        Subaru6Cil,
    }
}
