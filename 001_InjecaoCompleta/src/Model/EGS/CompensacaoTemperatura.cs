using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EGS
{
    [Serializable]
    public class CompensacaoTemperatura : ModelBase
    {
        private bool _compensacaoAtivacao;
        private decimal _referenciaCompensacao;

        public bool CompensacaoAtivacao
        {
            get { return _compensacaoAtivacao; }
            set
            {
                if (_compensacaoAtivacao == value)
                    return;

                _compensacaoAtivacao = value;
                RaisePropertyChanged(() => CompensacaoAtivacao);
            }
        }

        public decimal ReferenciaCompensacao
        {
            get { return _referenciaCompensacao; }
            set
            {
                if (_referenciaCompensacao == value)
                    return;

                _referenciaCompensacao = value;
                RaisePropertyChanged(() => ReferenciaCompensacao);
            }
        }
    }
}
