/*
 * Popup notification holding two editable settings that start at 2 and 500. Each setter raises
 * change notification only when the value differs.
 */
using ALMETO.Infrastructure.InteractionRequests;

namespace InjecaoCompleta
{
    public class AutomapeamentoViewModel : ConfirmationPopupWindowNotication
    {
        private decimal _correcaoMaxima = 2m;
        private int _intervalo = 500;

        public decimal CorrecaoMaxima
        {
            get { return _correcaoMaxima; }
            set { SetAndRaiseIfNecessary(ref _correcaoMaxima, value); }
        }

        public int Intervalo
        {
            get { return _intervalo; }
            set { SetAndRaiseIfNecessary(ref _intervalo, value); }
        }
    }
}
