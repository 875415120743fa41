/*
 * Wraps a DataloggerConfig model for binding. It supplies the GravacaoLogger enum values, read
 * once at construction, as the options for a selector.
 */
using System.Collections.Generic;
using InjecaoCompleta.Common;
using InjecaoCompleta.Model;
using Almeto.Mvvm;
using Almeto.Wpf.Graph;

namespace InjecaoCompleta.DatConfigs
{
    public class DataloggerConfigsViewModel : ModelViewModel<DataloggerConfig>
    { 
        public DataloggerConfigsViewModel(DataloggerConfig modelObject) : base(modelObject) 
        {
            GravacaoLoggerOptions = GetEnumValues<GravacaoLogger>();
        }

        public IEnumerable<GravacaoLogger> GravacaoLoggerOptions { get; private set; }
    }
}
