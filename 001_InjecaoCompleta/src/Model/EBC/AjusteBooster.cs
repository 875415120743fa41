/*
 * Groups six EBC settings objects, each created in the constructor and exposed through a property
 * with a private setter, so none of them is null or replaced from outside.
 */
using System;
using ALMETO.Core;

namespace InjecaoCompleta.Model.EBC
{
    [Serializable]
    public class AjusteBooster : ModelBase
    {
        public AjusteBooster()
        {
            AcionamentoParaquedas = new AcionamentoParaquedas();
            ConfiguracaoBooster = new ConfiguracaoBooster();
            ControleFreio = new ControleFreio();
            ControlePressaoTracao = new ControlePressaoTracao();
            FuncaoBurnOut = new FuncaoBurnOut();
            CalibracaoAtuadores = new CalibracaoAtuadores();
        }

        public AcionamentoParaquedas AcionamentoParaquedas { get; private set; }

        public ConfiguracaoBooster ConfiguracaoBooster { get; private set; }

        /// <summary>
        /// This alias returns the very same ConfiguracaoBooster instance, so edits through either
        /// name affect one object; it raises no notification of its own.
        /// </summary>
        public ConfiguracaoBooster ControleBooster
        {
            get { return ConfiguracaoBooster; }
        }

        public ControleFreio ControleFreio { get; private set; }

        public ControlePressaoTracao ControlePressaoTracao { get; private set; }

        public FuncaoBurnOut FuncaoBurnOut { get; private set; }

        public CalibracaoAtuadores CalibracaoAtuadores { get; private set; }
    }
}
