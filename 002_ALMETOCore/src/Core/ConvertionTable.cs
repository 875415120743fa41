using System;
using System.Collections.ObjectModel;

namespace ALMETO.Core
{
    /// <summary>A sensor's conversion table: points (Valor1, e.g. a voltage → Valor2, e.g. a temperature).</summary>
    [Serializable]
    public class ConvertionTable : ObservableCollection<ConvertionTableItem>
    {
        /// <summary>Takes the values of the other table point by point (the tables keep their own items).</summary>
        public void CopyValuesFrom(ConvertionTable other)
        {
            for (var i = 0; i < Count && i < other.Count; i++)
            {
                this[i].MinValor1 = other[i].MinValor1;
                this[i].MaxValor1 = other[i].MaxValor1;
                this[i].Valor1 = other[i].Valor1;
                this[i].Valor2 = other[i].Valor2;
            }
        }
    }
}
