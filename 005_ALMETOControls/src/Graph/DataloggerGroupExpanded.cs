/*
 * An observable list of group expansion flags; the parameterless constructor leaves a group
 * collapsed.
 */
using System.Collections.ObjectModel;

namespace Almeto.Wpf.Graph
{
    public class DataloggerGroupExpanded : ObservableCollection<DataloggerGroupConfig>
    {
    }

    public class DataloggerGroupConfig
    {
        public DataloggerGroupConfig()
        {
        }

        public DataloggerGroupConfig(bool isExpanded)
        {
            IsExpanded = isExpanded;
        }

        public bool IsExpanded { get; set; }
    }
}
