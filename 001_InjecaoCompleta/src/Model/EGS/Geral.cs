/*
 * Holds general EGS settings: an actuation type, decimal strain-gage sensitivity and actuation
 * forces, a byte cut percentage, a flag for holding the cut while a button is pressed, and the
 * list of ConfiguracaoMarcha entries. The scalar properties share one setter: equal values return
 * early, and other values are stored and RaisePropertyChanged is called. The gear list is created
 * in the constructor and its reference is fixed, so gear entries are managed by editing that
 * collection.
 */
using System;
using System.Collections.ObjectModel;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EGS
{
    [Serializable]
    public class Geral : ModelBase
    {
        private TipoAtuacao _tipoAtuacao;
        /// <summary>
        /// The three decimal values have no bounds check, so a zero or negative sensitivity is
        /// stored as given.
        /// </summary>
        private decimal _sensibilidadeStrainGage;
        private decimal _forcaAtuacao;
        private decimal _forcaAtuacaoAbaixo;
        /// <summary>
        /// EgsPorcentagemCorte is a byte, so it accepts 0 to 255, and this setter applies no cap at
        /// 100.
        /// </summary>
        private byte _egsPorcentagemCorte;
        private bool _manterCorteBotaoApertado;

        public Geral()
        {
            // Creating the list here means ConfiguracoesMarchas starts empty but not null.
            ConfiguracoesMarchas = new ObservableCollection<ConfiguracaoMarcha>();
        }

        public TipoAtuacao TipoAtuacao
        {
            get { return _tipoAtuacao; }
            set
            {
                if (_tipoAtuacao == value)
                    return;

                _tipoAtuacao = value;
                RaisePropertyChanged(() => TipoAtuacao);
            }
        }

        public decimal SensibilidadeStrainGage
        {
            get { return _sensibilidadeStrainGage; }
            set
            {
                if (_sensibilidadeStrainGage == value)
                    return;

                _sensibilidadeStrainGage = value;
                RaisePropertyChanged(() => SensibilidadeStrainGage);
            }
        }

        public decimal ForcaAtuacao
        {
            get { return _forcaAtuacao; }
            set
            {
                if (_forcaAtuacao == value)
                    return;

                _forcaAtuacao = value;
                RaisePropertyChanged(() => ForcaAtuacao);
            }
        }

        public decimal ForcaAtuacaoAbaixo
        {
            get { return _forcaAtuacaoAbaixo; }
            set
            {
                if (_forcaAtuacaoAbaixo == value)
                    return;

                _forcaAtuacaoAbaixo = value;
                RaisePropertyChanged(() => ForcaAtuacaoAbaixo);
            }
        }

        public byte EgsPorcentagemCorte
        {
            get { return _egsPorcentagemCorte; }
            set
            {
                if (_egsPorcentagemCorte == value)
                    return;

                _egsPorcentagemCorte = value;
                RaisePropertyChanged(() => EgsPorcentagemCorte);
            }
        }

        public bool ManterCorteBotaoApertado
        {
            get { return _manterCorteBotaoApertado; }
            set
            {
                if (_manterCorteBotaoApertado == value)
                    return;

                _manterCorteBotaoApertado = value;
                RaisePropertyChanged(() => ManterCorteBotaoApertado);
            }
        }

        /// <summary>
        /// Adding or removing gears raises the collection's CollectionChanged event, and this class
        /// calls no RaisePropertyChanged for it.
        /// </summary>
        public ObservableCollection<ConfiguracaoMarcha> ConfiguracoesMarchas { get; private set; }
    }
}
