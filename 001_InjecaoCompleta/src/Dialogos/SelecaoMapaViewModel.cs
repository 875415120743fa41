/*
 * Popup for picking a map number. Mapas lists 1 through NumeroMapas, that is 1 to 4. Mapa holds
 * the choice, starting at the value passed in, which is stored without a range check.
 */
using System.Collections.Generic;
using System.Linq;
using ALMETO.Infrastructure.InteractionRequests;

namespace InjecaoCompleta
{
    public class SelecaoMapaViewModel : ConfirmationPopupWindowNotication
    {
        public const int NumeroMapas = 4;

        private byte _mapa;

        public SelecaoMapaViewModel(byte mapa)
        {
            Mapas = Enumerable.Range(1, NumeroMapas).Select(n => (byte)n).ToList();
            _mapa = mapa;
        }

        public IList<byte> Mapas { get; private set; }

        public byte Mapa
        {
            get { return _mapa; }
            set { SetAndRaiseIfNecessary(ref _mapa, value); }
        }
    }
}
