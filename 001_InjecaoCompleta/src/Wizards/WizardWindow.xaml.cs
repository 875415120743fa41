using System;
using System.ComponentModel;
using System.Windows;

namespace InjecaoCompleta.Wizards
{
    /// <summary>
    /// Shows a wizard's current page with Back, Next, Finish and Cancel; closes when the wizard ends, and closing
    /// it cancels the wizard. Show it with ShowDialog from the handler of the InteractionRequest that carries the
    /// wizard.
    /// </summary>
    public partial class WizardWindow : Window
    {
        private readonly Wizard _wizard;
        private bool _closed;

        public WizardWindow(Wizard wizard)
        {
            InitializeComponent();
            _wizard = wizard;
            DataContext = wizard;
            wizard.Closed += OnWizardClosed;
        }

        private void OnWizardClosed(object sender, EventArgs e)
        {
            _wizard.Closed -= OnWizardClosed;
            if (!_closed)
            {
                _closed = true;
                Close();
            }
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            base.OnClosing(e);
            if (_closed)
            {
                return;
            }
            _closed = true;
            _wizard.CancelCommand.Execute();
        }
    }
}
