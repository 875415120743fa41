/*
 * Maps SFI pin function codes to names. SfiFuncaoSaidaOption covers outputs 0 to 36 and
 * SfiFuncaoEntradaOption covers inputs 0 to 20, and both use SemFuncao as 0. Every value is
 * explicit, so a stored or transmitted number keeps its meaning when members move.
 */
using ALMETO.Core;

namespace InjecaoCompleta.Services.Helpers
{
    /// <summary>
    /// This enum is internal, unlike the input enum, so only this assembly can use it. Injector
    /// outputs 22 to 27 and supplementary injectors 28 to 33 are consecutive, so an injector index
    /// n maps to 21 + n or 27 + n.
    /// </summary>
    internal enum SfiFuncaoSaidaOption
    {
        SemFuncao = 0,

        Ignicao = 1,

        IgnicaoDistribuidor = 2,

        EletroV1 = 3,

        EletroV2 = 4,

        BombaCombustivel = 5,

        ComandoVariavel = 6,

        ComandoVariavelPwm1 = 7,


        ComandoVariavelPwm2 = 8,

        Tacometro = 9,

        Booster = 10,

        ArCondicionado = 11,

        ShiftLight = 12,

        SolenoideLenta = 13,


        MotorPassoA1 = 14,

        MotorPassoA2 = 15,

        MotorPassoB1 = 16,

        MotorPassoB2 = 17,

        BorboletaM1A = 18,

        BorboletaM1B = 19,

        BorboletaM2A = 20,

        BorboletaM2B = 21,

        SaidaInjetor1 = 22,

        SaidaInjetor2 = 23,

        SaidaInjetor3 = 24,

        SaidaInjetor4 = 25,

        SaidaInjetor5 = 26,

        SaidaInjetor6 = 27,

        SaidaInjetorSuplementar1 = 28,

        SaidaInjetorSuplementar2 = 29,

        SaidaInjetorSuplementar3 = 30,

        SaidaInjetorSuplementar4 = 31,

        SaidaInjetorSuplementar5 = 32,

        SaidaInjetorSuplementar6 = 33,

        NitroPwm = 34,

        AtuadorLentaM1 = 35,

        AtuadorLentaM2 = 36,

    }

    /// <summary>
    /// Input numbers share names with the output enum but not always their values. Booster is 10 as
    /// an output and 13 as an input, while ArCondicionado is 11 in both. Convert between the two by
    /// name, never by casting the number.
    /// </summary>
    public enum SfiFuncaoEntradaOption
    {
        SemFuncao = 0,

        Analogico = 1,

        SensorPressao = 2,

        PressaoCombustivel = 3,

        PressaoOleo = 4,

        MapExterno = 5,

        Pedal1 = 6,

        Pedal2 = 7,

        TPS2 = 8,

        CorteAquecimento = 9,

        CorteArrancada = 10,

        ArCondicionado = 11,

        Nitro = 12,

        Booster = 13,

        VelocidadeLivre = 14,

        TempOleo = 15,

        TempComb = 16,

        TempOutros = 17,

        SondaBandaEstreita = 18,

        TempMotor = 19,

        TempAr = 20,
    }
}
