/*
 * Lists the three connection kinds to the device: USB, BT and Serial.
 */
namespace InjecaoCompleta.Services.DeviceEFI
{
    public enum ConnectionSource
    {
        USB,
        BT,
        Serial
    };
}
