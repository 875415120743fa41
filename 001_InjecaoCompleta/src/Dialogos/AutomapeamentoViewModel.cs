using ALMETO.Infrastructure.InteractionRequests;

namespace InjecaoCompleta
{
    /// <summary>
    /// Settings of the automatic mapping: while it runs (live), the cell of the injection map where the engine is gets
    /// corrected toward the lambda target of the closed-loop map, by at most CorrecaoMaxima percent per step, one
    /// step every Intervalo milliseconds.
    /// </summary>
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
