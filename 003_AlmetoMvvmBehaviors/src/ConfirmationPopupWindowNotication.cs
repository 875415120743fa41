using Almeto.Mvvm;

namespace ALMETO.Infrastructure.InteractionRequests
{
    /// <summary>
    /// The content of an InteractionRequest shown in a popup window that ends either confirmed or cancelled; the caller
    /// reads Result after Raise returns. Until the window confirms it, the result is OnCancel (closing the window
    /// cancels).
    /// </summary>
    public class ConfirmationPopupWindowNotication : PropertyNotificationObject
    {
        public enum ResultOptions
        {
            OnConfirm,
            OnCancel
        }

        private ResultOptions _result = ResultOptions.OnCancel;

        public ResultOptions Result
        {
            get { return _result; }
            set { SetAndRaiseIfNecessary(ref _result, value); }
        }
    }
}
