/*
 * Hosts a Wizard as its data context and keeps the two closings in step. When the wizard closes,
 * the window closes itself; when the user closes the window first, the wizard is cancelled. The
 * _closed flag stops either path from triggering the other a second time.
 */
using System;
using System.ComponentModel;
using System.Windows;

namespace InjecaoCompleta.Wizards
{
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
