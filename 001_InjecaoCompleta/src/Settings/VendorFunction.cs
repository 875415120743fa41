/*
 * Pairs a Name with a Code string, settable through the constructor or afterwards.
 * VendorFunctionCollection holds such pairs in an observable collection, so bound views see
 * additions and removals.
 */
using System.Collections.ObjectModel;

namespace InjecaoCompleta.Settings
{
    public class VendorFunction
    {
        public VendorFunction()
        {
        }

        public VendorFunction(string name, string code)
        {
            Name = name;
            Code = code;
        }

        public string Name { get; set; }

        public string Code { get; set; }
    }

    public class VendorFunctionCollection : ObservableCollection<VendorFunction>
    {
    }
}
