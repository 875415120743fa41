/*
 * Holds CalibracoesBorboleta values: a byte CalibrandoBorboleta, a byte SentidoAceleracao, and low
 * and high ushort offsets for Pedal1, Pedal2, Tps1 and Tps2. Each setter returns on an equal value
 * and otherwise stores it and raises a change notification. The offsets are independent, so
 * nothing here keeps Baixo below Alto.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model
{
    [Serializable]
    public class CalibracoesBorboleta : ModelBase
    {
        /// <summary>
        /// Both fields are byte rather than bool or enum, so any value 0–255 is stored exactly as
        /// given.
        /// </summary>
        private byte _calibrandoBorboleta;
        private byte _sentidoAceleracao;
        /// <summary>
        /// Offsets come in Baixo/Alto pairs for each of the four channels (Pedal1, Pedal2, Tps1,
        /// Tps2), and each is a ushort in 0–65535.
        /// </summary>
        private ushort _pedal1OffsetBaixo;
        private ushort _pedal1OffsetAlto;
        private ushort _pedal2OffsetBaixo;
        private ushort _pedal2OffsetAlto;
        private ushort _tps1OffsetBaixo;
        private ushort _tps1OffsetAlto;
        private ushort _tps2OffsetBaixo;
        private ushort _tps2OffsetAlto;

        public byte CalibrandoBorboleta
        {
            get { return _calibrandoBorboleta; }
            set
            {
                if (_calibrandoBorboleta == value)
                    return;

                _calibrandoBorboleta = value;
                // The lambda ties the notified name to the property itself, so a rename cannot
                // leave a stale string behind.
                RaisePropertyChanged(() => CalibrandoBorboleta);
            }
        }

        public byte SentidoAceleracao
        {
            get { return _sentidoAceleracao; }
            set
            {
                if (_sentidoAceleracao == value)
                    return;

                _sentidoAceleracao = value;
                RaisePropertyChanged(() => SentidoAceleracao);
            }
        }

        public ushort Pedal1OffsetBaixo
        {
            get { return _pedal1OffsetBaixo; }
            set
            {
                // Ushort comparison is exact, so writing the same raw offset again returns without
                // notifying.
                if (_pedal1OffsetBaixo == value)
                    return;

                _pedal1OffsetBaixo = value;
                RaisePropertyChanged(() => Pedal1OffsetBaixo);
            }
        }

        public ushort Pedal1OffsetAlto
        {
            get { return _pedal1OffsetAlto; }
            set
            {
                if (_pedal1OffsetAlto == value)
                    return;

                _pedal1OffsetAlto = value;
                RaisePropertyChanged(() => Pedal1OffsetAlto);
            }
        }

        public ushort Pedal2OffsetBaixo
        {
            get { return _pedal2OffsetBaixo; }
            set
            {
                if (_pedal2OffsetBaixo == value)
                    return;

                _pedal2OffsetBaixo = value;
                RaisePropertyChanged(() => Pedal2OffsetBaixo);
            }
        }

        public ushort Pedal2OffsetAlto
        {
            get { return _pedal2OffsetAlto; }
            set
            {
                if (_pedal2OffsetAlto == value)
                    return;

                _pedal2OffsetAlto = value;
                RaisePropertyChanged(() => Pedal2OffsetAlto);
            }
        }

        public ushort Tps1OffsetBaixo
        {
            get { return _tps1OffsetBaixo; }
            set
            {
                // Each setter touches only its own field, so updating Tps1OffsetBaixo never raises
                // a notification for Tps1OffsetAlto even though the two form a pair.
                if (_tps1OffsetBaixo == value)
                    return;

                _tps1OffsetBaixo = value;
                RaisePropertyChanged(() => Tps1OffsetBaixo);
            }
        }

        public ushort Tps1OffsetAlto
        {
            get { return _tps1OffsetAlto; }
            set
            {
                if (_tps1OffsetAlto == value)
                    return;

                _tps1OffsetAlto = value;
                RaisePropertyChanged(() => Tps1OffsetAlto);
            }
        }

        public ushort Tps2OffsetBaixo
        {
            get { return _tps2OffsetBaixo; }
            set
            {
                if (_tps2OffsetBaixo == value)
                    return;

                _tps2OffsetBaixo = value;
                RaisePropertyChanged(() => Tps2OffsetBaixo);
            }
        }

        /// <summary>
        /// This is the last of the eight offsets. Like the others it stores any ushort, including
        /// one equal to or below Tps2OffsetBaixo.
        /// </summary>
        public ushort Tps2OffsetAlto
        {
            get { return _tps2OffsetAlto; }
            set
            {
                if (_tps2OffsetAlto == value)
                    return;

                _tps2OffsetAlto = value;
                RaisePropertyChanged(() => Tps2OffsetAlto);
            }
        }
    }
}
