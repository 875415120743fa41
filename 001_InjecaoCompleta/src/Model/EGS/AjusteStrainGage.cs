using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EGS
{
    [Serializable]
    public class AjusteStrainGage : ModelBase
    {
        private Geral _geral;
        private CompensacaoTemperatura _compensacaoTemperatura;
        private decimal _temperaturaM1;

        public AjusteStrainGage()
        {
            Geral = new Geral();
            CompensacaoTemperatura = new CompensacaoTemperatura();
        }

        public Geral Geral
        {
            get { return _geral; }
            set
            {
                if (_geral == value)
                    return;

                _geral = value;
                RaisePropertyChanged(() => Geral);
            }
        }

        public CompensacaoTemperatura CompensacaoTemperatura
        {
            get { return _compensacaoTemperatura; }
            set
            {
                if (_compensacaoTemperatura == value)
                    return;

                _compensacaoTemperatura = value;
                RaisePropertyChanged(() => CompensacaoTemperatura);
            }
        }

        public decimal TemperaturaM1
        {
            get { return _temperaturaM1; }
            set
            {
                if (_temperaturaM1 == value)
                    return;

                _temperaturaM1 = value;
                RaisePropertyChanged(() => TemperaturaM1);
            }
        }
    }
}
