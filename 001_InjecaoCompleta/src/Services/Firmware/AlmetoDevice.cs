/*
 * Names device models by fixed numeric codes, one per member.
 */
namespace InjecaoCompleta.Services.Firmware
{
    public enum AlmetoDevice
    {
        EfiV1 = 0xAA01,
        EfiProV2 = 0xAA21,
        EfiLightV2 = 0xAA22,
        SfiPro = 0xAA10
    }
}
