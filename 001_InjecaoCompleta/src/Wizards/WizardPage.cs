using Almeto.Mvvm;

namespace InjecaoCompleta.Wizards
{
    /// <summary>
    /// A step of a wizard. The wizard attaches it when it becomes the current page and detaches it when the user
    /// leaves it; Next is allowed while CanNext is set, and on the final page the wizard offers Finish instead.
    /// </summary>
    public abstract class WizardPage : PropertyNotificationObject
    {
        private bool _canNext = true;
        private bool _isFinal;

        /// <summary>
        /// The wizard showing the page; set before OnAttached.
        /// </summary>
        public Wizard Wizard { get; internal set; }

        public bool CanNext
        {
            get { return _canNext; }
            set { SetAndRaiseIfNecessary(ref _canNext, value); }
        }

        public bool IsFinal
        {
            get { return _isFinal; }
            set { SetAndRaiseIfNecessary(ref _isFinal, value); }
        }

        public virtual void OnAttached()
        {
        }

        public virtual void OnDetached()
        {
        }

        /// <summary>
        /// The page that follows this one, given the answers so far; null when none follows.
        /// </summary>
        public virtual WizardPage GetNextPage()
        {
            return null;
        }
    }
}
