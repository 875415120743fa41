using InjecaoCompleta.Services.Connection;
using InTheHand.Net;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// O bloco de parâmetros do módulo: o endereço Bluetooth do módulo nos bytes
    /// ProtocoloUsb.PosicaoEnderecoBluetooth a + 5, o byte menos significativo primeiro; os demais bytes são guardados
    /// como lidos, para voltarem iguais ao módulo.
    /// </summary>
    public class Parameters
    {
        private const int TamanhoEnderecoBluetooth = 6;
        private readonly byte[] _bloco;

        internal Parameters(byte[] bloco)
        {
            _bloco = (byte[])bloco.Clone();
        }

        public BluetoothAddress BtAddress
        {
            get
            {
                long endereco = 0;
                for (var i = TamanhoEnderecoBluetooth - 1; i >= 0; i--)
                {
                    endereco = (endereco << 8) | _bloco[ProtocoloUsb.PosicaoEnderecoBluetooth + i];
                }
                return new BluetoothAddress(endereco);
            }
            set
            {
                var endereco = value.ToInt64();
                for (var i = 0; i < TamanhoEnderecoBluetooth; i++)
                {
                    _bloco[ProtocoloUsb.PosicaoEnderecoBluetooth + i] = (byte)(endereco >> (8 * i));
                }
            }
        }

        internal byte[] ToBytes()
        {
            return (byte[])_bloco.Clone();
        }
    }
}
