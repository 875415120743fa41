/*
 * Observable list of conversion rows whose values can be copied from another table of the same
 * shape.
 */
using System;
using System.Collections.ObjectModel;

namespace ALMETO.Core
{
    [Serializable]
    public class ConvertionTable : ObservableCollection<ConvertionTableItem>
    {
        public void CopyValuesFrom(ConvertionTable other)
        {
            // Copies by index up to the shorter list, so extra rows on either side are untouched
            // and no rows are added or removed.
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
