/*
 * Holds the latest meter values and raises PropertyChanged only for values that changed, so bound
 * views update when Atualizar receives a new reading. Atualizar picks each value by its
 * ProtocoloUsb channel index. Rotation, engine temperature and stepper position are taken as raw
 * integers. The others go through SfiProtocol.DoCampo with the same offset and divisor used for
 * the map image.
 */
using InjecaoCompleta.Services.Connection;
using InjecaoCompleta.Services.Helpers;
using Microsoft.Practices.Prism.ViewModel;

namespace InjecaoCompleta.Services.DeviceEFI
{
    /// <summary>
    /// As leituras do módulo (bloco MEDIDORES), nas unidades do programa: cada canal vem na escala do campo
    /// correspondente da imagem do mapa (SfiProtocol), temperaturas em °C.
    /// </summary>
    public class Medidores : NotificationObject
    {
        private decimal _rotacao;
        private decimal _tps;
        private decimal _map;
        private decimal _sonda;
        private decimal _tempMotor;
        private decimal _bateria;
        private decimal _motorPasso;

        public decimal Rotacao
        {
            get { return _rotacao; }
            private set { Set(ref _rotacao, value, nameof(Rotacao)); }
        }

        public decimal Tps
        {
            get { return _tps; }
            private set { Set(ref _tps, value, nameof(Tps)); }
        }

        /// <summary>Pressão no coletor, em bar relativos.</summary>
        public decimal Map
        {
            get { return _map; }
            private set { Set(ref _map, value, nameof(Map)); }
        }

        public decimal Sonda
        {
            get { return _sonda; }
            private set { Set(ref _sonda, value, nameof(Sonda)); }
        }

        public decimal TempMotor
        {
            get { return _tempMotor; }
            private set { Set(ref _tempMotor, value, nameof(TempMotor)); }
        }

        public decimal Bateria
        {
            get { return _bateria; }
            private set { Set(ref _bateria, value, nameof(Bateria)); }
        }

        public decimal MotorPasso
        {
            get { return _motorPasso; }
            private set { Set(ref _motorPasso, value, nameof(MotorPasso)); }
        }

        internal void Atualizar(short[] leituras)
        {
            // The pedal and air temperature channels, and those after CanalMotorPasso, are not
            // read here. The array must hold at least CanalMotorPasso + 1 values, or the indexing
            // throws.
            Rotacao = leituras[ProtocoloUsb.CanalRotacao];
            Tps = SfiProtocol.DoCampo(leituras[ProtocoloUsb.CanalBorboleta], SfiProtocol.SomadorTps, SfiProtocol.DivisorTps);
            Map = SfiProtocol.DoCampo(leituras[ProtocoloUsb.CanalMap], SfiProtocol.SomadorMap, SfiProtocol.DivisorMap);
            Sonda = SfiProtocol.DoCampo(leituras[ProtocoloUsb.CanalSonda], SfiProtocol.SomadorSondaMapa, SfiProtocol.DivisorSondaMapa);
            TempMotor = leituras[ProtocoloUsb.CanalTempMotor];
            Bateria = SfiProtocol.DoCampo(leituras[ProtocoloUsb.CanalBateria], SfiProtocol.SomadorTensao, SfiProtocol.DivisorTensao);
            MotorPasso = leituras[ProtocoloUsb.CanalMotorPasso];
        }

        private void Set(ref decimal campo, decimal valor, string propertyName)
        {
            // Equal values return early, so a reading that repeats a value raises no notification
            // for it.
            if (campo == valor)
            {
                return;
            }
            campo = valor;
            RaisePropertyChanged(propertyName);
        }
    }
}
