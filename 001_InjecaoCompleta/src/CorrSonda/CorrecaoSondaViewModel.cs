/*
 * Wraps a CorrecaoSonda model for binding. It exposes the injection settings passed in, plus the
 * SensorSondaChoice values, read once at construction, as options for a selector.
 */
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;
using Almeto.Mvvm;
using System.Collections.Generic;

namespace InjecaoCompleta.CorrSonda
{
    public class CorrecaoSondaViewModel : ModelViewModel<CorrecaoSonda>
    {
        public CorrecaoSondaViewModel(CorrecaoSonda modelObject, ConfiguracoesInjecao configuracoesInjecao)
            : base(modelObject)
        {
            // Built around this view model's RaisePropertyChanged, so notifications it raises go
            // through this object.
            PropertyNotifier = new PropertyNotifier(RaisePropertyChanged);

            ConfiguracoesInjecao = configuracoesInjecao;
            SensorSondaChoiceOptions = GetEnumValues<SensorSondaChoice>();
        }

        protected PropertyNotifier PropertyNotifier;

        public ConfiguracoesInjecao ConfiguracoesInjecao { get; private set; }
        public IEnumerable<SensorSondaChoice> SensorSondaChoiceOptions { get; private set; }
    }
}
