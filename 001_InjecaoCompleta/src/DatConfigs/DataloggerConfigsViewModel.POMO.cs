using System.Collections.Generic;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.DatConfigs
{
    public class DataloggerConfigsViewModel : ModelViewModel<DataloggerConfigs>
    { 
        public DataloggerConfigsViewModel(DataloggerConfigs modelObject) : base(modelObject) 
        {
            GravacaoLoggerOptions = GetEnumValues<GravacaoLogger>();
        }

        public IEnumerable<GravacaoLogger> GravacaoLoggerOptions { get; private set; }
    }
}
