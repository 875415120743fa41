/*
 * The observable result of a confirmation popup. It starts as OnCancel, so it reads as cancelled
 * until something sets OnConfirm.
 */
using Almeto.Mvvm;

namespace ALMETO.Infrastructure.InteractionRequests
{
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
