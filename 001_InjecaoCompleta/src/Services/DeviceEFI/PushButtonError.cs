/*
 * Two push-button error codes with explicit values: SenhaPadrao is 0 and SenhaErrada is 1.
 */
namespace InjecaoCompleta.Services.DeviceEFI
{
    public enum PushButtonError
    {
        SenhaPadrao = 0,
        SenhaErrada = 1
    }
}
