/*
 * Base for wizard pages. CanNext, which defaults to true, and IsFinal are the flags the wizard
 * watches to decide which commands are available. The virtual hooks run when the page is shown and
 * when it is left. GetNextPage returning null means the wizard ends.
 */
using Almeto.Mvvm;

namespace InjecaoCompleta.Wizards
{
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

        public virtual WizardPage GetNextPage()
        {
            return null;
        }
    }
}
