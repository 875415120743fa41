/*
 * Popup notification for a password prompt tied to a file. Arquivo and SenhaIncorreta are set once
 * by the constructor for display. Only Senha is editable, and it raises change notification when
 * it changes.
 */
using ALMETO.Infrastructure.InteractionRequests;

namespace InjecaoCompleta
{
    public class PasswordRequestViewModel : ConfirmationPopupWindowNotication
    {
        private string _senha;

        public PasswordRequestViewModel(string arquivo, bool senhaIncorreta)
        {
            Arquivo = arquivo;
            SenhaIncorreta = senhaIncorreta;
        }

        public string Arquivo { get; private set; }

        public bool SenhaIncorreta { get; private set; }

        public string Senha
        {
            get { return _senha; }
            set { SetAndRaiseIfNecessary(ref _senha, value); }
        }
    }
}
